using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using Newtonsoft.Json;
using RestSharp;

namespace MelbeLix.Sdk.Api.Resources
{
    public interface IStudentInterventionAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        void DeleteStudentInterventionAttendanceEventById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        ApiResponse<Object> DeleteStudentInterventionAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The Key values for each representation indicates the deleted resource Id that can be used to retrieve the deleted resource if it is still available in the snapshot. Deleted representations only contain Key values; no other properties will be available. 
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete> DeletesStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The Key values for each representation indicates the deleted resource Id that can be used to retrieve the deleted resource if it is still available in the snapshot. Deleted representations only contain Key values; no other properties will be available. 
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete>> DeletesStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        List<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        RalvoBexStudentInterventionAttendanceEvent GetStudentInterventionAttendanceEventsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        ApiResponse<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a structure describing all partitions used by the API.
        /// </summary>
        /// <remarks>
        /// Note: This endpoint is intended for internal use only and is not intended for use by 3rd party API Consumers.
        /// </remarks>
        InlineResponse200 GetStudentInterventionAttendanceEventsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a structure describing all partitions used by the API.
        /// </summary>
        /// <remarks>
        /// Note: This endpoint is intended for internal use only and is not intended for use by 3rd party API Consumers.
        /// </remarks>
        ApiResponse<InlineResponse200> GetStudentInterventionAttendanceEventsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys identifiers based on change version.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange> KeyChangesStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys identifiers based on change version.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange>> KeyChangesStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The web service will identify whether the resource already exists based on the natural keys and update or create accordingly.
        /// </summary>
        void PostStudentInterventionAttendanceEvent(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The web service will identify whether the resource already exists based on the natural keys and update or create accordingly.
        /// </summary>
        ApiResponse<Object> PostStudentInterventionAttendanceEventWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        void PutStudentInterventionAttendanceEvent(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        ApiResponse<Object> PutStudentInterventionAttendanceEventWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentInterventionAttendanceEventByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentInterventionAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The Key values for each representation indicates the deleted resource Id that can be used to retrieve the deleted resource if it is still available in the snapshot. Deleted representations only contain Key values; no other properties will be available. 
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete>> DeletesStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The Key values for each representation indicates the deleted resource Id that can be used to retrieve the deleted resource if it is still available in the snapshot. Deleted representations only contain Key values; no other properties will be available. 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete>>> DeletesStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>>> GetStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a structure describing all partitions used by the API.
        /// </summary>
        /// <remarks>
        /// Note: This endpoint is intended for internal use only and is not intended for use by 3rd party API Consumers.
        /// </remarks>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentInterventionAttendanceEventsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a structure describing all partitions used by the API.
        /// </summary>
        /// <remarks>
        /// Note: This endpoint is intended for internal use only and is not intended for use by 3rd party API Consumers.
        /// </remarks>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentInterventionAttendanceEventsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves changed keys identifiers based on change version.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange>> KeyChangesStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys identifiers based on change version.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange>>> KeyChangesStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The web service will identify whether the resource already exists based on the natural keys and update or create accordingly.
        /// </summary>
        System.Threading.Tasks.Task PostStudentInterventionAttendanceEventAsync(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The web service will identify whether the resource already exists based on the natural keys and update or create accordingly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentInterventionAttendanceEventAsyncWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task PutStudentInterventionAttendanceEventAsync(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentInterventionAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
    }
}
