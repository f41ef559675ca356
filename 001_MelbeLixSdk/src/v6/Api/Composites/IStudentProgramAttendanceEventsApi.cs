using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentProgramAttendanceEventsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        void DeleteStudentProgramAttendanceEventById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentProgramAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The datetime of when the resource was deleted is available using the &#39;deletedAt&#39; query string parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentProgramAttendanceEventDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete> DeletesStudentProgramAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The datetime of when the resource was deleted is available using the &#39;deletedAt&#39; query string parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentProgramAttendanceEventDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>> DeletesStudentProgramAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor"> (optional)</param>
        /// <param name="eventDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="educationalEnvironmentDescriptor"> (optional)</param>
        /// <param name="attendanceEventReason"> (optional)</param>
        /// <param name="eventDuration"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="programAttendanceDuration"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentProgramAttendanceEvent&gt;</returns>
        List<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor"> (optional)</param>
        /// <param name="eventDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="educationalEnvironmentDescriptor"> (optional)</param>
        /// <param name="attendanceEventReason"> (optional)</param>
        /// <param name="eventDuration"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="programAttendanceDuration"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentProgramAttendanceEvent&gt;</returns>
        ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using &#x60;GET&#x60;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>RalvoBexStudentProgramAttendanceEvent</returns>
        RalvoBexStudentProgramAttendanceEvent GetStudentProgramAttendanceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using &#x60;GET&#x60;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentProgramAttendanceEvent</returns>
        ApiResponse<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changes to the key values of resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange> KeyChangesStudentProgramAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changes to the key values of resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>> KeyChangesStudentProgramAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostStudentProgramAttendanceEvent(RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentProgramAttendanceEventWithHttpInfo(RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record previously changed by someone else. (optional)</param>
        void PutStudentProgramAttendanceEvent(string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record previously changed by someone else. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentProgramAttendanceEventWithHttpInfo(string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentProgramAttendanceEventByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentProgramAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The datetime of when the resource was deleted is available using the &#39;deletedAt&#39; query string parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentProgramAttendanceEventDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>> DeletesStudentProgramAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The datetime of when the resource was deleted is available using the &#39;deletedAt&#39; query string parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentProgramAttendanceEventDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>>> DeletesStudentProgramAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor"> (optional)</param>
        /// <param name="eventDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="educationalEnvironmentDescriptor"> (optional)</param>
        /// <param name="attendanceEventReason"> (optional)</param>
        /// <param name="eventDuration"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="programAttendanceDuration"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentProgramAttendanceEvent&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor"> (optional)</param>
        /// <param name="eventDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="educationalEnvironmentDescriptor"> (optional)</param>
        /// <param name="attendanceEventReason"> (optional)</param>
        /// <param name="eventDuration"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="programAttendanceDuration"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentProgramAttendanceEvent&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>>> GetStudentProgramAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using &#x60;GET&#x60;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of RalvoBexStudentProgramAttendanceEvent</returns>
        System.Threading.Tasks.Task<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using &#x60;GET&#x60;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentProgramAttendanceEvent)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changes to the key values of resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>> KeyChangesStudentProgramAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changes to the key values of resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>>> KeyChangesStudentProgramAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentProgramAttendanceEventAsync(RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentProgramAttendanceEventAsyncWithHttpInfo(RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record previously changed by someone else. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentProgramAttendanceEventAsync(string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record previously changed by someone else. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentProgramAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
        #endregion Asynchronous Operations
    }

}
