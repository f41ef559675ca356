/*
 * Declares the client contract for one resource type. It has seven operations: delete by id, list
 * tracked deletes, list with filters, get by id, list key changes, post and put. Each operation
 * comes in four forms: a plain call, a WithHttpInfo call that wraps the same payload in
 * ApiResponse, and Task-returning Async versions of both. Every optional argument is nullable and
 * defaults to null, so a caller can pass only the ones it needs by name. The interface sets no
 * order in which its members must be called.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Resources;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Any implementation must provide all twenty-eight members below as well as whatever
    /// IApiAccessor declares, so adding an operation here means adding it in four matching forms.
    /// </summary>
    public interface IStudentInterventionAttendanceEventsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Takes the record's id and an optional ifMatch string and returns nothing; a caller that
        /// needs the ApiResponse wrapper must use the WithHttpInfo form on the next line instead.
        /// </summary>
        void DeleteStudentInterventionAttendanceEventById(string id, string ifMatch = null);
        /// <summary>
        /// Has the same parameters and defaults as the plain delete, but returns
        /// ApiResponse&lt;Object&gt;, because the plain form has no payload to carry.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentInterventionAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes no resource filters, only paging (offset, limit), a change-version window given as
        /// two longs, a totalCount flag and a snapshot identifier. Each item is a
        /// TrackedChanges…Delete record, not a RalvoBexStudentInterventionAttendanceEvent.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete> DeletesStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete>> DeletesStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has sixteen optional parameters in a fixed positional order, so reordering them breaks
        /// existing positional callers. For example, a call that names only limit: 25 and
        /// studentUniqueId: s leaves the other fourteen at null. The paging and change-version
        /// parameters lead here, and snapshotIdentifier comes last, the same as in the Deletes and
        /// KeyChanges lists.
        /// </summary>
        List<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the write operations take ifMatch; both header strings are
        /// optional and default to null.
        /// </summary>
        RalvoBexStudentInterventionAttendanceEvent GetStudentInterventionAttendanceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the same six parameters, in the same order, as the Deletes list above and
        /// differs only in its element type, TrackedChanges…KeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange> KeyChangesStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange>> KeyChangesStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the resource body, with no separate id and no ifMatch, unlike the put below.
        /// </summary>
        void PostStudentInterventionAttendanceEvent(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentInterventionAttendanceEventWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        /// <summary>
        /// Takes the id as its own argument alongside the body, followed by an optional ifMatch
        /// string; the id argument is separate from whatever the body object holds.
        /// </summary>
        void PutStudentInterventionAttendanceEvent(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentInterventionAttendanceEventWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// The async half repeats the synchronous members in the same order, with identical
        /// parameter lists and defaults, so a change to any synchronous signature must be copied to
        /// its two Async counterparts.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentInterventionAttendanceEventByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentInterventionAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete>> DeletesStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete>>> DeletesStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same sixteen parameters, in the same order, as the synchronous filtered list;
        /// keep all four forms of this operation in step.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>>> GetStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange>> KeyChangesStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange>>> KeyChangesStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare Task, matching the void synchronous post, while the WithHttpInfo form
        /// returns Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostStudentInterventionAttendanceEventAsync(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentInterventionAttendanceEventAsyncWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        System.Threading.Tasks.Task PutStudentInterventionAttendanceEventAsync(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentInterventionAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
    }
}
