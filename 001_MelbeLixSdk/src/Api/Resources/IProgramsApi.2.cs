using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Default values on these optional parameters are copied into each caller's compiled call at
    /// build time. They take effect only when the call is made through an IProgramsApi reference; a
    /// caller holding the implementing class gets that class's own defaults. So changing a default
    /// here alters neither already built callers nor calls made on the concrete type.
    /// </summary>
    public interface IProgramsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteProgramById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteProgramByIdWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexProgramDelete&gt;</returns>
        List<TrackedChangesRalvoBexProgramDelete> DeletesPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="programId"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>List&lt;RalvoBexProgram&gt;</returns>
        List<RalvoBexProgram> GetPrograms(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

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
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="programId"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexProgram&gt;</returns>
        ApiResponse<List<RalvoBexProgram>> GetProgramsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>RalvoBexProgram</returns>
        RalvoBexProgram GetProgramsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>ApiResponse of RalvoBexProgram</returns>
        ApiResponse<RalvoBexProgram> GetProgramsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions the resource will be separated into (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="programId"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetProgramsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions the resource will be separated into (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="programId"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetProgramsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexProgramKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexProgramKeyChange> KeyChangesPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostProgram(RalvoBexProgram program);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostProgramWithHttpInfo(RalvoBexProgram program);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutProgram(string id, RalvoBexProgram program, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutProgramWithHttpInfo(string id, RalvoBexProgram program, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteProgramByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProgramDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>> DeletesProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="programId"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of List&lt;RalvoBexProgram&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexProgram>> GetProgramsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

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
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="programId"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexProgram&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of RalvoBexProgram</returns>
        System.Threading.Tasks.Task<RalvoBexProgram> GetProgramsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexProgram)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions the resource will be separated into (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="programId"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetProgramsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions the resource will be separated into (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version for queried records. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version for queried records. (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="id">The &#x27;natural key&#x27; values as identifying values (optional)</param>
        /// <param name="programId"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the query should use a snapshot (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProgramsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProgramKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>> KeyChangesProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostProgramAsync(RalvoBexProgram program);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramAsyncWithHttpInfo(RalvoBexProgram program);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutProgramAsync(string id, RalvoBexProgram program, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramAsyncWithHttpInfo(string id, RalvoBexProgram program, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
