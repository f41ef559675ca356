using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using Newtonsoft.Json;
using Polly;
using RestSharp;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentSchoolAttendanceEventsApi : IApiAccessor
    {

        #region Synchronous Operations

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        void DeleteStudentSchoolAttendanceEventById(string id, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>ApiResponse&lt;object&gt;</returns>
        ApiResponse<object> DeleteStudentSchoolAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;</returns>
        List<RalvoBexStudentSchoolAttendanceEvent> DeletesStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> DeletesStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The GET operation is used to retrieve existing resources or collections of resources based on parameters. In the absense of specified parameters all resources that the client is authorized to read will be returned.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">The specific type or category for the attendance event.  For example: Tardy, Absent, or In Attendance. (optional)</param>
        /// <param name="eventDate">Year, Month, and Day of the event. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="sessionName">The identifier (name) assigned to the session. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">The setting of a specific learning experience; for example, regular classroom, self-contained classroom, home, hospital, or residential training program. (optional)</param>
        /// <param name="arrivalTime">The time the student arrived at school. (optional)</param>
        /// <param name="attendanceEventReason">The reason for recorded attendance events. (optional)</param>
        /// <param name="departureTime">The time the student departed for the school day. (optional)</param>
        /// <param name="eventDuration">Length of the instructional period in hours to the nearest hundredth (.01) part of the hour. For example, 1 hour 15 minutes in length would be represented as 1.25 hours, 30 minutes would be .5 hours, and 7 hours 45 minutes would be 7.75 hours. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolAttendanceDuration"> (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;</returns>
        List<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null);

        /// <summary>
        /// The GET operation is used to retrieve existing resources or collections of resources based on parameters. In the absense of specified parameters all resources that the client is authorized to read will be returned.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">The specific type or category for the attendance event.  For example: Tardy, Absent, or In Attendance. (optional)</param>
        /// <param name="eventDate">Year, Month, and Day of the event. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="sessionName">The identifier (name) assigned to the session. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">The setting of a specific learning experience; for example, regular classroom, self-contained classroom, home, hospital, or residential training program. (optional)</param>
        /// <param name="arrivalTime">The time the student arrived at school. (optional)</param>
        /// <param name="attendanceEventReason">The reason for recorded attendance events. (optional)</param>
        /// <param name="departureTime">The time the student departed for the school day. (optional)</param>
        /// <param name="eventDuration">Length of the instructional period in hours to the nearest hundredth (.01) part of the hour. For example, 1 hour 15 minutes in length would be represented as 1.25 hours, 30 minutes would be .5 hours, and 7 hours 45 minutes would be 7.75 hours. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolAttendanceDuration"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null);

        /// <summary>
        /// The GET operation (by ID) is used to retrieve an existing resource by using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>RalvoBexStudentSchoolAttendanceEvent</returns>
        RalvoBexStudentSchoolAttendanceEvent GetStudentSchoolAttendanceEventsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// The GET operation (by ID) is used to retrieve an existing resource by using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolAttendanceEvent</returns>
        ApiResponse<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// The POST operation is used to create a new resource or to insert a sequence of resources in the case of bulk insert.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        void PostStudentSchoolAttendanceEvent(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);

        /// <summary>
        /// The POST operation is used to create a new resource or to insert a sequence of resources in the case of bulk insert.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentSchoolAttendanceEventWithHttpInfo(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        void PutStudentSchoolAttendanceEvent(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentSchoolAttendanceEventWithHttpInfo(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentSchoolAttendanceEventByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentSchoolAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAttendanceEvent>> DeletesStudentSchoolAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>> DeletesStudentSchoolAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The GET operation is used to retrieve existing resources or collections of resources based on parameters. In the absense of specified parameters all resources that the client is authorized to read will be returned.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">The specific type or category for the attendance event.  For example: Tardy, Absent, or In Attendance. (optional)</param>
        /// <param name="eventDate">Year, Month, and Day of the event. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="sessionName">The identifier (name) assigned to the session. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">The setting of a specific learning experience; for example, regular classroom, self-contained classroom, home, hospital, or residential training program. (optional)</param>
        /// <param name="arrivalTime">The time the student arrived at school. (optional)</param>
        /// <param name="attendanceEventReason">The reason for recorded attendance events. (optional)</param>
        /// <param name="departureTime">The time the student departed for the school day. (optional)</param>
        /// <param name="eventDuration">Length of the instructional period in hours to the nearest hundredth (.01) part of the hour. For example, 1 hour 15 minutes in length would be represented as 1.25 hours, 30 minutes would be .5 hours, and 7 hours 45 minutes would be 7.75 hours. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolAttendanceDuration"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null);

        /// <summary>
        /// The GET operation is used to retrieve existing resources or collections of resources based on parameters. In the absense of specified parameters all resources that the client is authorized to read will be returned.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">The specific type or category for the attendance event.  For example: Tardy, Absent, or In Attendance. (optional)</param>
        /// <param name="eventDate">Year, Month, and Day of the event. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="sessionName">The identifier (name) assigned to the session. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">The setting of a specific learning experience; for example, regular classroom, self-contained classroom, home, hospital, or residential training program. (optional)</param>
        /// <param name="arrivalTime">The time the student arrived at school. (optional)</param>
        /// <param name="attendanceEventReason">The reason for recorded attendance events. (optional)</param>
        /// <param name="departureTime">The time the student departed for the school day. (optional)</param>
        /// <param name="eventDuration">Length of the instructional period in hours to the nearest hundredth (.01) part of the hour. For example, 1 hour 15 minutes in length would be represented as 1.25 hours, 30 minutes would be .5 hours, and 7 hours 45 minutes would be 7.75 hours. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolAttendanceDuration"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>> GetStudentSchoolAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null);

        /// <summary>
        /// The GET operation (by ID) is used to retrieve an existing resource by using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolAttendanceEvent</returns>
        System.Threading.Tasks.Task<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// The GET operation (by ID) is used to retrieve an existing resource by using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolAttendanceEvent)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// The POST operation is used to create a new resource or to insert a sequence of resources in the case of bulk insert.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentSchoolAttendanceEventAsync(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);

        /// <summary>
        /// The POST operation is used to create a new resource or to insert a sequence of resources in the case of bulk insert.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentSchoolAttendanceEventAsyncWithHttpInfo(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentSchoolAttendanceEventAsync(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentSchoolAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
