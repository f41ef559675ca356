/*
 * Declares the client-side contract for the student intervention attendance event resource, with
 * the same six operations as the association interface above: DeleteById, a Deletes query, a
 * filtered list Get, GetById, Post and Put. Each appears in synchronous and Task-based form, and
 * each of those both plain and as a WithHttpInfo variant returning ApiResponse, for twenty-four
 * members in all. Only signatures are fixed here; the list query carries a wider mix of filter
 * types than its association counterpart, including a date and a floating-point value.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers take on IApiAccessor's members as well as those declared here; no field or
    /// default body is declared.
    /// </summary>
    public interface IStudentInterventionAttendanceEventsApi : IApiAccessor
    {
        void DeleteStudentInterventionAttendanceEventById(string id, string ifMatch = null);
        /// <summary>
        /// The WithHttpInfo form returns ApiResponse&lt;Object&gt; because the plain delete returns
        /// void, so the wrapper is the only value a caller gets back from this operation.
        /// </summary>
        ApiResponse<Object> DeleteStudentInterventionAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same offset, limit and change-version bounds as the first four parameters of
        /// the list Get, but none of its filters, and returns a list of the resource model.
        /// </summary>
        List<RalvoBexStudentInterventionAttendanceEvent> DeletesStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>> DeletesStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Filters mix types: eventDate is DateTime?, eventDuration is double? and
        /// interventionDuration is int?, all defaulting to null. id sits between eventDuration and
        /// interventionDuration rather than last, so a positional call that sets
        /// interventionDuration must supply all fourteen earlier arguments, for example null for
        /// id; named arguments avoid that ordering.
        /// </summary>
        List<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null);
        /// <summary>
        /// Same fifteen parameters in the same order as the plain form; changing this signature
        /// without the other three list forms leaves the four out of step.
        /// </summary>
        ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null);
        /// <summary>
        /// id is required and has no default, while ifNoneMatch may be omitted.
        /// </summary>
        RalvoBexStudentInterventionAttendanceEvent GetStudentInterventionAttendanceEventsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostStudentInterventionAttendanceEvent(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        ApiResponse<Object> PostStudentInterventionAttendanceEventWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        /// <summary>
        /// Put requires the id and the model as separate arguments; ifMatch defaults to null and
        /// may be omitted.
        /// </summary>
        void PutStudentInterventionAttendanceEvent(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        ApiResponse<Object> PutStudentInterventionAttendanceEventWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);

        Task DeleteStudentInterventionAttendanceEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentInterventionAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStudentInterventionAttendanceEvent>> DeletesStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>>> DeletesStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The Task-based list query repeats the synchronous parameter order exactly, so the
        /// id-before-interventionDuration ordering applies here too.
        /// </summary>
        Task<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null);
        Task<ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>>> GetStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null);
        Task<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStudentInterventionAttendanceEventAsync(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        Task<ApiResponse<Object>> PostStudentInterventionAttendanceEventAsyncWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        Task PutStudentInterventionAttendanceEventAsync(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// Awaiting this last member yields an ApiResponse&lt;Object&gt;, the same wrapper the
        /// synchronous Put WithHttpInfo form returns directly.
        /// </summary>
        Task<ApiResponse<Object>> PutStudentInterventionAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
    }
}
