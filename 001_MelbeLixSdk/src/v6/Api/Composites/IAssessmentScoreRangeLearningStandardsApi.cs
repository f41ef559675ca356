using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IAssessmentScoreRangeLearningStandardsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void DeleteAssessmentScoreRangeLearningStandardById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteAssessmentScoreRangeLearningStandardByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves details of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Deleted resources details in a JSON array.</returns>
        List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete> DeletesAssessmentScoreRangeLearningStandards(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves details of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete>> DeletesAssessmentScoreRangeLearningStandardsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). Multiple parameters may be specified to filter the returned resources. This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>A JSON array with a list of resources matching the filter criteria.</returns>
        List<RalvoBexAssessmentScoreRangeLearningStandard> GetAssessmentScoreRangeLearningStandards(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). Multiple parameters may be specified to filter the returned resources. This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexAssessmentScoreRangeLearningStandard&gt;</returns>
        ApiResponse<List<RalvoBexAssessmentScoreRangeLearningStandard>> GetAssessmentScoreRangeLearningStandardsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>A single resource item as a JSON object.</returns>
        RalvoBexAssessmentScoreRangeLearningStandard GetAssessmentScoreRangeLearningStandardsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexAssessmentScoreRangeLearningStandard</returns>
        ApiResponse<RalvoBexAssessmentScoreRangeLearningStandard> GetAssessmentScoreRangeLearningStandardsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves details of resources whose key values changed.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Key changed resource details in a JSON array.</returns>
        List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange> KeyChangesAssessmentScoreRangeLearningStandards(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves details of resources whose key values changed.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange>> KeyChangesAssessmentScoreRangeLearningStandardsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a new resource based on a submitted document.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentScoreRangeLearningStandard">The JSON representation of the resource to be created</param>
        /// <returns></returns>
        void PostAssessmentScoreRangeLearningStandard(RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);

        /// <summary>
        /// Creates a new resource based on a submitted document.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentScoreRangeLearningStandard">The JSON representation of the resource to be created</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostAssessmentScoreRangeLearningStandardWithHttpInfo(RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);
        /// <summary>
        /// Updates, or creates with specified identifier, a resource based on a submitted document.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="assessmentScoreRangeLearningStandard">The JSON representation of the updated or newly created resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutAssessmentScoreRangeLearningStandard(string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);

        /// <summary>
        /// Updates, or creates with specified identifier, a resource based on a submitted document.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="assessmentScoreRangeLearningStandard">The JSON representation of the updated or newly created resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutAssessmentScoreRangeLearningStandardWithHttpInfo(string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteAssessmentScoreRangeLearningStandardByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentScoreRangeLearningStandardByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves details of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete>> DeletesAssessmentScoreRangeLearningStandardsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves details of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete>>> DeletesAssessmentScoreRangeLearningStandardsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Multiple parameters may be specified to filter the returned resources. This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexAssessmentScoreRangeLearningStandard&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentScoreRangeLearningStandard>> GetAssessmentScoreRangeLearningStandardsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Multiple parameters may be specified to filter the returned resources. This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAssessmentScoreRangeLearningStandard&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentScoreRangeLearningStandard>>> GetAssessmentScoreRangeLearningStandardsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexAssessmentScoreRangeLearningStandard</returns>
        System.Threading.Tasks.Task<RalvoBexAssessmentScoreRangeLearningStandard> GetAssessmentScoreRangeLearningStandardsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAssessmentScoreRangeLearningStandard)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentScoreRangeLearningStandard>> GetAssessmentScoreRangeLearningStandardsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves details of resources whose key values changed.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange>> KeyChangesAssessmentScoreRangeLearningStandardsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves details of resources whose key values changed.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange>>> KeyChangesAssessmentScoreRangeLearningStandardsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a new resource based on a submitted document.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentScoreRangeLearningStandard">The JSON representation of the resource to be created</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostAssessmentScoreRangeLearningStandardAsync(RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);

        /// <summary>
        /// Creates a new resource based on a submitted document.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentScoreRangeLearningStandard">The JSON representation of the resource to be created</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentScoreRangeLearningStandardAsyncWithHttpInfo(RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);
        /// <summary>
        /// Updates, or creates with specified identifier, a resource based on a submitted document.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="assessmentScoreRangeLearningStandard">The JSON representation of the updated or newly created resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutAssessmentScoreRangeLearningStandardAsync(string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);

        /// <summary>
        /// Updates, or creates with specified identifier, a resource based on a submitted document.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="assessmentScoreRangeLearningStandard">The JSON representation of the updated or newly created resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentScoreRangeLearningStandardAsyncWithHttpInfo(string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
