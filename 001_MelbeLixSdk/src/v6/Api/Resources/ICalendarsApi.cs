/*
 * Declares the version 6 contract for calendar resources, with the same seven operations as the
 * bell schedule and calendar date interfaces. There is a filtered list, a fetch by id, create,
 * replace, delete by id, and two tracked-change listings for deletions and key changes. Each
 * operation has a plain and a WithHttpInfo form returning ApiResponse, each in synchronous and
 * Task-returning async versions.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor. Within each operation, the four forms take identical arguments.
    /// </summary>
    public interface ICalendarsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id, with an optional ifMatch that defaults to null. The WithHttpInfo
        /// twin returns ApiResponse&lt;Object&gt;, since no typed result is declared.
        /// </summary>
        void DeleteCalendarById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteCalendarByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, and the change-version bounds are long?. totalCount is a
        /// nullable bool. All arguments default to null, so the call can be made with none of them.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarDelete> DeletesCalendars (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarDelete>> DeletesCalendarsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Filters by calendarCode, schoolId, schoolYear, calendarTypeDescriptor and id. The first
        /// three match the filters on GetCalendarDates, but there is no date filter here.
        /// calendarTypeDescriptor is a plain string.
        /// </summary>
        List<RalvoBexCalendar> GetCalendars (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCalendar>> GetCalendarsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexCalendar for the string id. ifNoneMatch and snapshotIdentifier may
        /// be omitted.
        /// </summary>
        RalvoBexCalendar GetCalendarsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCalendar> GetCalendarsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same arguments as DeletesCalendars but yields
        /// TrackedChangesRalvoBexCalendarKeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarKeyChange> KeyChangesCalendars (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarKeyChange>> KeyChangesCalendarsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// PostCalendar takes only the model. PutCalendar also needs the id and has an optional
        /// ifMatch. Both return void.
        /// </summary>
        void PostCalendar (RalvoBexCalendar calendar);
        ApiResponse<Object> PostCalendarWithHttpInfo (RalvoBexCalendar calendar);
        void PutCalendar (string id, RalvoBexCalendar calendar, string ifMatch = null);
        ApiResponse<Object> PutCalendarWithHttpInfo (string id, RalvoBexCalendar calendar, string ifMatch = null);
        /// <summary>
        /// Async members mirror the synchronous list one for one, keeping every parameter and
        /// default. Each returns a Task, or a Task wrapping the synchronous result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteCalendarByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCalendarByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        System.Threading.Tasks.Task PutCalendarAsync (string id, RalvoBexCalendar calendar, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCalendarAsyncWithHttpInfo (string id, RalvoBexCalendar calendar, string ifMatch = null);
    }
}
