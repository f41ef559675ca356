/*
 * Declares the client calls for calendar date records, with the same shape as the other composite
 * resource interfaces. That shape covers delete, read and replace by id, creation, a paged
 * listing, and listings of tracked deletions and key changes. Each operation has a blocking and an
 * awaitable form, each with a plain result and a WithHttpInfo variant returning ApiResponse. The
 * System import is needed only for the DateTime filter on the listing.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Because the interface extends IApiAccessor, implementations must also meet that contract.
    /// Each optional parameter is nullable and defaults to null.
    /// </summary>
    public  interface ICalendarDatesApi : IApiAccessor
    {
        void DeleteCalendarDateById(string id, string ifMatch = default);
        ApiResponse<object> DeleteCalendarDateByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// This lists deletion entries for calendar dates using paging, a long change-version
        /// window, totalCount and a snapshot identifier; no record filters apply.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarDateDelete> DeletesCalendarDates(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexCalendarDateDelete>> DeletesCalendarDatesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// The date filter is typed DateTime?, unlike the string times of bell schedules. schoolId
        /// and schoolYear are adjacent int? parameters, so swapping them in a positional call
        /// compiles without error; passing them by name prevents that.
        /// </summary>
        List<RalvoBexCalendarDate> GetCalendarDates(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? date = default, string calendarCode = default, int? schoolId = default, int? schoolYear = default, string id = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBexCalendarDate>> GetCalendarDatesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? date = default, string calendarCode = default, int? schoolId = default, int? schoolYear = default, string id = default, string snapshotIdentifier = default);
        /// <summary>
        /// This reads a single calendar date by its required string id, with optional ifNoneMatch
        /// and snapshot identifier; the listing's id is instead an optional filter.
        /// </summary>
        RalvoBexCalendarDate GetCalendarDatesById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBexCalendarDate> GetCalendarDatesByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// This uses the same parameters as DeletesCalendarDates and returns key-change entries
        /// instead.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarDateKeyChange> KeyChangesCalendarDates(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexCalendarDateKeyChange>> KeyChangesCalendarDatesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Creation takes only the body; the put below also needs the target id and accepts an
        /// optional ifMatch.
        /// </summary>
        void PostCalendarDate(RalvoBexCalendarDate calendarDate);
        ApiResponse<object> PostCalendarDateWithHttpInfo(RalvoBexCalendarDate calendarDate);
        void PutCalendarDate(string id, RalvoBexCalendarDate calendarDate, string ifMatch = default);
        ApiResponse<object> PutCalendarDateWithHttpInfo(string id, RalvoBexCalendarDate calendarDate, string ifMatch = default);
        /// <summary>
        /// The Task-returning forms keep each blocking method's parameters unchanged.
        /// </summary>
        Task DeleteCalendarDateByIdAsync(string id, string ifMatch = default);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCalendarDateByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<List<TrackedChangesRalvoBexCalendarDateDelete>> DeletesCalendarDatesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCalendarDateDelete>>> DeletesCalendarDatesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// The filter order matches GetCalendarDates, so all four listing forms must change
        /// together.
        /// </summary>
        Task<List<RalvoBexCalendarDate>> GetCalendarDatesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? date = default, string calendarCode = default, int? schoolId = default, int? schoolYear = default, string id = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCalendarDate>>> GetCalendarDatesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? date = default, string calendarCode = default, int? schoolId = default, int? schoolYear = default, string id = default, string snapshotIdentifier = default);
        Task<RalvoBexCalendarDate> GetCalendarDatesByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCalendarDate>> GetCalendarDatesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<List<TrackedChangesRalvoBexCalendarDateKeyChange>> KeyChangesCalendarDatesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCalendarDateKeyChange>>> KeyChangesCalendarDatesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task PostCalendarDateAsync(RalvoBexCalendarDate calendarDate);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCalendarDateAsyncWithHttpInfo(RalvoBexCalendarDate calendarDate);
        Task PutCalendarDateAsync(string id, RalvoBexCalendarDate calendarDate, string ifMatch = default);
        System.Threading.Tasks.Task<ApiResponse<object>> PutCalendarDateAsyncWithHttpInfo(string id, RalvoBexCalendarDate calendarDate, string ifMatch = default);
    }
}
