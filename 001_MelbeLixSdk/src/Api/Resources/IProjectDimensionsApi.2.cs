using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints    ///  - The Open API definitions (i.e. /metadata/resources/spec.json) denote the following fields as natural keys via the &#x27;x-RalvoBex-isIdentity&#x27; attribute: code, fiscalYear 
    /// </summary>
    public interface IProjectDimensionsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteProjectDimensionById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteProjectDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. Defaults to false. (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProjectDimensionDelete&gt;</returns>
        List<TrackedChangesRalvoBexProjectDimensionDelete> DeletesProjectDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. Defaults to false. (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProjectDimensionDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProjectDimensionDelete>> DeletesProjectDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. Defaults to false. (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>List&lt;RalvoBexProjectDimension&gt;</returns>
        List<RalvoBexProjectDimension> GetProjectDimensions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. Defaults to false. (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexProjectDimension&gt;</returns>
        ApiResponse<List<RalvoBexProjectDimension>> GetProjectDimensionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>RalvoBexProjectDimension</returns>
        RalvoBexProjectDimension GetProjectDimensionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>ApiResponse of RalvoBexProjectDimension</returns>
        ApiResponse<RalvoBexProjectDimension> GetProjectDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions the resource will be separated into (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetProjectDimensionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions the resource will be separated into (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetProjectDimensionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrives key change versions for deleted resources	.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. Defaults to false. (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProjectDimensionKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexProjectDimensionKeyChange> KeyChangesProjectDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrives key change versions for deleted resources	.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. Defaults to false. (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProjectDimensionKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProjectDimensionKeyChange>> KeyChangesProjectDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostProjectDimension(RalvoBexProjectDimension projectDimension);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostProjectDimensionWithHttpInfo(RalvoBexProjectDimension projectDimension);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutProjectDimension(string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutProjectDimensionWithHttpInfo(string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteProjectDimensionByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProjectDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. Defaults to false. (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProjectDimensionDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProjectDimensionDelete>> DeletesProjectDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. Defaults to false. (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProjectDimensionDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProjectDimensionDelete>>> DeletesProjectDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. Defaults to false. (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of List&lt;RalvoBexProjectDimension&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexProjectDimension>> GetProjectDimensionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. Defaults to false. (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexProjectDimension&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProjectDimension>>> GetProjectDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of RalvoBexProjectDimension</returns>
        System.Threading.Tasks.Task<RalvoBexProjectDimension> GetProjectDimensionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexProjectDimension)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProjectDimension>> GetProjectDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions the resource will be separated into (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetProjectDimensionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions the resource will be separated into (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProjectDimensionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrives key change versions for deleted resources	.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. Defaults to false. (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProjectDimensionKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProjectDimensionKeyChange>> KeyChangesProjectDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrives key change versions for deleted resources	.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be retrieved (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. Defaults to false. (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProjectDimensionKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProjectDimensionKeyChange>>> KeyChangesProjectDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostProjectDimensionAsync(RalvoBexProjectDimension projectDimension);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProjectDimensionAsyncWithHttpInfo(RalvoBexProjectDimension projectDimension);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutProjectDimensionAsync(string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProjectDimensionAsyncWithHttpInfo(string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
