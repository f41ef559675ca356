/*
 * Declares the client contract for attendance event records: removing one by id, listing removed
 * records, listing with filters, fetching one by id, creating one and replacing one by id. Each of
 * these six operations appears four times: as a plain call, as a WithHttpInfo call that wraps its
 * result in ApiResponse, and as async Task versions of both, so an implementer supplies
 * twenty-four members. The interface holds no state and needs no call order. Every optional
 * argument defaults to null.
 */
using System;
using RestSharp;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources {
    /// <summary>
    /// Extends IApiAccessor, so an implementer must satisfy that interface as well; adding any
    /// member here breaks every existing implementer until it adds the member too.
    /// </summary>
    public interface IStudentSchoolAttendanceEventsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns void, so a caller of this form gets nothing back from the response; the
        /// WithHttpInfo form below is the one that returns it. Only id is required.
        /// </summary>
        void DeleteStudentSchoolAttendanceEventById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentSchoolAttendanceEventByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Takes paging and change-version arguments but no field filters and no totalCount, unlike
        /// the list query below. Its items are DeletedResource, not the event model.
        /// </summary>
        List<DeletedResource> DeletesStudentSchoolAttendanceEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentSchoolAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// All filters are nullable and default to null, so callers should pass only the ones they
        /// need, by name. Many share a type (string, int?), and a positional call that skips one
        /// binds later values to the wrong filter without a compile error. The durations differ in
        /// type: eventDuration is double? and schoolAttendanceDuration is int?, while arrivalTime
        /// and departureTime are plain strings.
        /// </summary>
        List<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameters as the plain form. Default values are taken from the declared
        /// type of the call target, so callers holding this interface get these nulls whatever an
        /// implementation declares.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);

        /// <summary>
        /// Read methods take ifNoneMatch, while delete and put take ifMatch. snapshotIdentifier is
        /// accepted by the reads and the deleted-record query, but not by post, put or delete.
        /// </summary>
        RalvoBexStudentSchoolAttendanceEvent GetStudentSchoolAttendanceEventsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the model with no separate id, whereas put below requires the id as its first
        /// argument alongside the model.
        /// </summary>
        void PostStudentSchoolAttendanceEvent (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        ApiResponse<Object> PostStudentSchoolAttendanceEventWithHttpInfo (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        /// <summary>
        /// ifMatch is optional; omitting it passes null.
        /// </summary>
        void PutStudentSchoolAttendanceEvent (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
        ApiResponse<Object> PutStudentSchoolAttendanceEventWithHttpInfo (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Returns a non-generic Task that carries no value; awaiting it only signals completion.
        /// </summary>
        Task DeleteStudentSchoolAttendanceEventByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentSchoolAttendanceEventByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesStudentSchoolAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentSchoolAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Mirrors the synchronous list query argument for argument, so the same advice about named
        /// arguments applies.
        /// </summary>
        Task<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>> GetStudentSchoolAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);

        Task<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Like the synchronous post, this yields no value; use the WithHttpInfo form below to get
        /// the ApiResponse.
        /// </summary>
        Task PostStudentSchoolAttendanceEventAsync (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        Task<ApiResponse<Object>> PostStudentSchoolAttendanceEventAsyncWithHttpInfo (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        Task PutStudentSchoolAttendanceEventAsync (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentSchoolAttendanceEventAsyncWithHttpInfo (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
