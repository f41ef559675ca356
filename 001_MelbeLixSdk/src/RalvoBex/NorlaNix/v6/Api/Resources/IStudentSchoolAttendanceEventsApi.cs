/*
 * Declares the client contract for the attendance-event resource, following the same layout as the
 * association API. It has seven operations (delete by id, list deletions, list, get by id, list
 * key changes, create, replace), each in plain, WithHttpInfo, Async and AsyncWithHttpInfo shapes.
 * Plain forms return the model, a list or nothing. WithHttpInfo forms wrap that result in
 * ApiResponse, and the async forms put either one inside a Task. No state or call order is
 * defined, and implementers supply all 28 members along with those of IApiAccessor.
 */
using RalvoBex.NorlaNix.Client;
using RalvoBex.NorlaNix.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace RalvoBex.NorlaNix.v6.Api.Resources
{
    /// <summary>
    /// Shares its base interface and member layout with IStudentSchoolAssociationsApi, but the two
    /// are unrelated types, so code written against one cannot take the other.
    /// </summary>
    public interface IStudentSchoolAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, and ifMatch is optional; to get a result object back, call
        /// DeleteStudentSchoolAttendanceEventByIdWithHttpInfo instead.
        /// </summary>
        void DeleteStudentSchoolAttendanceEventById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentSchoolAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion records of a TrackedChanges type distinct from
        /// RalvoBexStudentSchoolAttendanceEvent. Its six optional parameters match
        /// KeyChangesStudentSchoolAttendanceEvents in name, type and order.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete> DeletesStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>> DeletesStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Of the 19 parameters, arrivalTime and departureTime are plain strings while eventDate is
        /// DateTime?, so callers pass times already formatted and the compiler checks nothing about
        /// them. The two durations also differ in type: eventDuration is double? and
        /// schoolAttendanceDuration is int?. Adjacent filters of one type, such as schoolId and
        /// schoolYear or sessionName and studentUniqueId, can swap silently in a positional call,
        /// so named arguments avoid misbinding.
        /// </summary>
        List<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has to match the list form above parameter for parameter, and so do the two async list
        /// members further down.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the id is required. A positional call with two strings binds the second one to
        /// ifNoneMatch, because snapshotIdentifier comes after it.
        /// </summary>
        RalvoBexStudentSchoolAttendanceEvent GetStudentSchoolAttendanceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the KeyChange tracked-change type, taking the same six optional arguments as the
        /// deletions feed, so one set of values serves both calls.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange> KeyChangesStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>> KeyChangesStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone, with no id or ifMatch, and returns nothing unless called
        /// through its WithHttpInfo form.
        /// </summary>
        void PostStudentSchoolAttendanceEvent(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        ApiResponse<object> PostStudentSchoolAttendanceEventWithHttpInfo(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        /// <summary>
        /// The id and the model are separate arguments, and no type in the signature links them.
        /// ifMatch is the only optional argument.
        /// </summary>
        void PutStudentSchoolAttendanceEvent(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
        ApiResponse<object> PutStudentSchoolAttendanceEventWithHttpInfo(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// Each async member has the same parameters and defaults as its synchronous counterpart,
        /// returning Task for void operations and Task&lt;T&gt; otherwise.
        /// </summary>
        Task DeleteStudentSchoolAttendanceEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentSchoolAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>> DeletesStudentSchoolAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>>> DeletesStudentSchoolAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Repeats the 19 nullable filters of the synchronous list, including the string-typed
        /// arrivalTime and departureTime.
        /// </summary>
        Task<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>> GetStudentSchoolAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>> KeyChangesStudentSchoolAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>>> KeyChangesStudentSchoolAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostStudentSchoolAttendanceEventAsync(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        Task<ApiResponse<object>> PostStudentSchoolAttendanceEventAsyncWithHttpInfo(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        Task PutStudentSchoolAttendanceEventAsync(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentSchoolAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
    }
}
