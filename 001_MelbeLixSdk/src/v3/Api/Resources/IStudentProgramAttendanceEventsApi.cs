/*
 * Declares the client contract for RalvoBexStudentProgramAttendanceEvent records. It provides
 * delete by id, a Deletes listing limited to paging and change-version arguments, a filtered list
 * query, fetch by id, create, and replace by id. Each operation comes as plain and WithHttpInfo
 * calls, synchronous and Task-based, giving 24 members. The plain forms return the payload or
 * nothing, and the WithHttpInfo forms return it wrapped in ApiResponse. System is imported for the
 * DateTime? eventDate filter.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Any implementation has to provide IApiAccessor's members as well as the 24 declared here.
    /// </summary>
    public interface IStudentProgramAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// The string id selects the record; ifMatch is optional and null unless the caller
        /// supplies it.
        /// </summary>
        void DeleteStudentProgramAttendanceEventById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentProgramAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes returns RalvoBexStudentProgramAttendanceEvent objects, the same type as the
        /// filtered query, and accepts none of that query's field filters.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent> DeletesStudentProgramAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>> DeletesStudentProgramAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// This query has the longest parameter list here, with seventeen optional arguments. The
        /// duration filters differ in type: eventDuration is double? while
        /// programAttendanceDuration is int?, so a value such as 1.5 fits only the first. eventDate
        /// is DateTime?, and the id filter is a string. With this many positional optionals, named
        /// arguments are the only practical way to set a late filter, for example
        /// GetStudentProgramAttendanceEvents(studentUniqueId: s, eventDate: d).
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null);
        /// <summary>
        /// The same seventeen parameters in the same order, with the list wrapped in ApiResponse;
        /// any filter added to one query signature has to be added at the same position in all
        /// four.
        /// </summary>
        ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null);
        /// <summary>
        /// Returns one RalvoBexStudentProgramAttendanceEvent, with ifNoneMatch optional.
        /// </summary>
        RalvoBexStudentProgramAttendanceEvent GetStudentProgramAttendanceEventsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes the event object alone, with no separate id argument.
        /// </summary>
        void PostStudentProgramAttendanceEvent(RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        ApiResponse<object> PostStudentProgramAttendanceEventWithHttpInfo(RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        /// <summary>
        /// Replace requires the target id and the full event object; ifMatch defaults to null.
        /// </summary>
        void PutStudentProgramAttendanceEvent(string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// This returns ApiResponse&lt;object&gt; because the plain replace returns nothing to
        /// wrap.
        /// </summary>
        ApiResponse<object> PutStudentProgramAttendanceEventWithHttpInfo(string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// From here the async members repeat each synchronous signature with identical parameters
        /// and defaults, returning Task in place of void and Task&lt;T&gt; in place of T.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentProgramAttendanceEventByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentProgramAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>> DeletesStudentProgramAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>>> DeletesStudentProgramAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The async query keeps the same seventeen-parameter order as the synchronous one, so
        /// callers can switch between the two without changing their arguments.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>>> GetStudentProgramAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null);
        System.Threading.Tasks.Task<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentProgramAttendanceEventAsync(RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentProgramAttendanceEventAsyncWithHttpInfo(RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        System.Threading.Tasks.Task PutStudentProgramAttendanceEventAsync(string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentProgramAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
    }
}
