/*
 * Declares every operation a caller can invoke on student intervention attendance event records.
 * The operations are delete by id, list deleted-record entries, filtered query, fetch by id,
 * create, and replace by id. Each operation comes in four forms: plain synchronous, synchronous
 * WithHttpInfo returning ApiResponse, and async versions of both. Optional arguments are nullable
 * and default to null. The System import is needed only for the DateTime? eventDate filter, which
 * appears in the four list-query members and nowhere else.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Declares twenty-four members, twelve synchronous and twelve async, on top of whatever
    /// IApiAccessor requires. Every implementer must track any signature change made here.
    /// </summary>
    public interface IStudentInterventionAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing. The WithHttpInfo form on the next line is the one to use when the
        /// ApiResponse wrapper is wanted. ifMatch is optional.
        /// </summary>
        void DeleteStudentInterventionAttendanceEventById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentInterventionAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All five arguments are optional. offset and limit are int?, the change-version bounds
        /// are long?, and snapshotIdentifier is a string.
        /// </summary>
        List<DeletedResource> DeletesStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes sixteen optional parameters. The two duration filters have different types:
        /// eventDuration is double? and interventionDuration is int?, so a fractional value passed
        /// to interventionDuration will not compile. Worked example: calling with offset: 50,
        /// limit: 25, eventDuration: 1.5 leaves the other thirteen parameters null. Several int?
        /// and string filters sit next to each other, so positional arguments can shift silently,
        /// and named arguments avoid that.
        /// </summary>
        List<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required here. ifNoneMatch and snapshotIdentifier are optional, and the method
        /// returns a single model.
        /// </summary>
        RalvoBexStudentInterventionAttendanceEvent GetStudentInterventionAttendanceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model; no id is passed, in contrast with Put below.
        /// </summary>
        void PostStudentInterventionAttendanceEvent(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        ApiResponse<object> PostStudentInterventionAttendanceEventWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        /// <summary>
        /// Needs both the id and the model. ifMatch is optional, as on the delete-by-id member.
        /// </summary>
        void PutStudentInterventionAttendanceEvent(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        ApiResponse<object> PutStudentInterventionAttendanceEventWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);

        /// <summary>
        /// These async members mirror the synchronous ones above with the same parameters and
        /// defaults, replacing void with Task and wrapping other return types in Task&lt;T&gt;.
        /// </summary>
        Task DeleteStudentInterventionAttendanceEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentInterventionAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same sixteen-parameter list as the synchronous query, including DateTime?
        /// eventDate and double? eventDuration. Any change to one must be repeated in all four
        /// list-query signatures.
        /// </summary>
        Task<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>>> GetStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentInterventionAttendanceEventAsync(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        Task<ApiResponse<object>> PostStudentInterventionAttendanceEventAsyncWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        Task PutStudentInterventionAttendanceEventAsync(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentInterventionAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
    }
}
