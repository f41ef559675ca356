/*
 * Declares the operations for student program attendance event records: delete by id, list deleted
 * records, list with filters, get by id, post and put. Each is offered as a synchronous call and
 * as a Task, each with a bare result or an ApiResponse wrapper, giving twenty-four members. The
 * list call takes eighteen parameters, every one nullable with a null default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementers must supply every member below along with those of IApiAccessor; the payload
    /// type throughout is RalvoBexStudentProgramAttendanceEvent, except the deleted listing, which
    /// yields DeletedResource items.
    /// </summary>
    public interface IStudentProgramAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch optional; the void return means a caller wanting the wrapped
        /// response uses the WithHttpInfo form directly beneath, with the same arguments.
        /// </summary>
        void DeleteStudentProgramAttendanceEventById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentProgramAttendanceEventByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes paging as int?, change-version bounds as long? and snapshotIdentifier, and no
        /// totalCount or field filter; with no arguments all five are null.
        /// </summary>
        List<DeletedResource> DeletesStudentProgramAttendanceEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentProgramAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Eighteen optional parameters of six types. eventDuration is double? and
        /// programAttendanceDuration int?, both among strings such as attendanceEventReason and id,
        /// and the two organization ids are adjacent int? values, so a positional call could swap
        /// arguments unnoticed; named arguments are the reliable way to set any one filter.
        /// eventDate is DateTime?.
        /// </summary>
        List<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model; id is required here, while in the list call above it is an optional
        /// string filter.
        /// </summary>
        RalvoBexStudentProgramAttendanceEvent GetStudentProgramAttendanceEventsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model; Put below adds the id first and an optional ifMatch last.
        /// </summary>
        void PostStudentProgramAttendanceEvent (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        ApiResponse<Object> PostStudentProgramAttendanceEventWithHttpInfo (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        void PutStudentProgramAttendanceEvent (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
        ApiResponse<Object> PutStudentProgramAttendanceEventWithHttpInfo (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// The async members take exactly the parameters of their synchronous partners, returning
        /// Task for void operations and Task&lt;T&gt; otherwise, so moving a caller to them changes
        /// only the return handling.
        /// </summary>
        Task DeleteStudentProgramAttendanceEventByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentProgramAttendanceEventByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentProgramAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentProgramAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Defaults written on interface members are used only when the call's static type is this
        /// interface; through an implementing class, its own defaults apply, so both must stay null
        /// for an omitted filter to be left unset.
        /// </summary>
        Task<List<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>>> GetStudentProgramAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentProgramAttendanceEventAsync (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        Task<ApiResponse<Object>> PostStudentProgramAttendanceEventAsyncWithHttpInfo (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        /// <summary>
        /// Like every Put form here, this returns ApiResponse&lt;Object&gt; rather than a typed
        /// model, so the signature hands no updated record back to the caller.
        /// </summary>
        Task PutStudentProgramAttendanceEventAsync (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentProgramAttendanceEventAsyncWithHttpInfo (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
    }
}
