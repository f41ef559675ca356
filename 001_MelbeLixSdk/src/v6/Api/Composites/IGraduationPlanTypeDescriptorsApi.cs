using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IGraduationPlanTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">Defines a precondition that is checked on the server before the action is processed. Called *If Match*. Learn how to fetch and provide the right &#x60;If-Match&#x60; header value in Resource GET and PUT operations by reading our guides. (optional)</param>
        /// <returns></returns>
        void DeleteGraduationPlanTypeDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">Defines a precondition that is checked on the server before the action is processed. Called *If Match*. Learn how to fetch and provide the right &#x60;If-Match&#x60; header value in Resource GET and PUT operations by reading our guides. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteGraduationPlanTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources based on change version. The &#39;Deletes&#39; are used to identify deleted resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which is used to get the response from a returned link (URL). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete> DeletesGraduationPlanTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources based on change version. The &#39;Deletes&#39; are used to identify deleted resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which is used to get the response from a returned link (URL). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete>> DeletesGraduationPlanTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="graduationPlanTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which is used to get the response from a returned link (URL). (optional)</param>
        /// <returns>List&lt;RalvoBexGraduationPlanTypeDescriptor&gt;</returns>
        List<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="graduationPlanTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which is used to get the response from a returned link (URL). (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexGraduationPlanTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">Defines a precondition that is checked on the server before the action is processed. Called *If-None-Match*. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which is used to get the response from a returned link (URL). (optional)</param>
        /// <returns>RalvoBexGraduationPlanTypeDescriptor</returns>
        RalvoBexGraduationPlanTypeDescriptor GetGraduationPlanTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">Defines a precondition that is checked on the server before the action is processed. Called *If-None-Match*. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which is used to get the response from a returned link (URL). (optional)</param>
        /// <returns>ApiResponse of RalvoBexGraduationPlanTypeDescriptor</returns>
        ApiResponse<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change version key changes for identifying key changes of a specific resource.
        /// </summary>
        /// <remarks>
        /// Retrieves change version key changes for identifying key changes of a specific resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which is used to get the response from a returned link (URL). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange> KeyChangesGraduationPlanTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves change version key changes for identifying key changes of a specific resource.
        /// </summary>
        /// <remarks>
        /// Retrieves change version key changes for identifying key changes of a specific resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which is used to get the response from a returned link (URL). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange>> KeyChangesGraduationPlanTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resource(s) based on the information provided. The values of the identity properties will determine if the resource is updated if it already exists or created if it is new. System-assigned values for &#39;id&#39; and &#39;discriminator&#39; may not be specified, as they are reserved for system use.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="graduationPlanTypeDescriptor">The JSON representation of the \&quot;graduationPlanTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostGraduationPlanTypeDescriptor(RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);

        /// <summary>
        /// Creates or updates resource(s) based on the information provided. The values of the identity properties will determine if the resource is updated if it already exists or created if it is new. System-assigned values for &#39;id&#39; and &#39;discriminator&#39; may not be specified, as they are reserved for system use.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="graduationPlanTypeDescriptor">The JSON representation of the \&quot;graduationPlanTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostGraduationPlanTypeDescriptorWithHttpInfo(RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="graduationPlanTypeDescriptor">The JSON representation of the updated \&quot;graduationPlanTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Defines a precondition that is checked on the server before the action is processed. Called *If-Match*. Learn how to fetch and provide the right &#x60;If-Match&#x60; header value in Resource GET and PUT operations by reading our guides. (optional)</param>
        /// <returns></returns>
        void PutGraduationPlanTypeDescriptor(string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="graduationPlanTypeDescriptor">The JSON representation of the updated \&quot;graduationPlanTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Defines a precondition that is checked on the server before the action is processed. Called *If-Match*. Learn how to fetch and provide the right &#x60;If-Match&#x60; header value in Resource GET and PUT operations by reading our guides. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutGraduationPlanTypeDescriptorWithHttpInfo(string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">Precondition checked on the server before the delete is processed. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteGraduationPlanTypeDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">Precondition checked on the server before the delete is processed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteGraduationPlanTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Whether to return the &#39;Total-Count&#39; header. (optional)</param>
        /// <param name="snapshotIdentifier">Snapshot identifier of a returned link. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete>> DeletesGraduationPlanTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Whether to return the &#39;Total-Count&#39; header. (optional)</param>
        /// <param name="snapshotIdentifier">Snapshot identifier of a returned link. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete>>> DeletesGraduationPlanTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Whether to return the &#39;Total-Count&#39; header. (optional)</param>
        /// <param name="graduationPlanTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Snapshot identifier of a returned link. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexGraduationPlanTypeDescriptor&gt;</returns>
        Task<List<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Whether to return the &#39;Total-Count&#39; header. (optional)</param>
        /// <param name="graduationPlanTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Snapshot identifier of a returned link. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexGraduationPlanTypeDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>>> GetGraduationPlanTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">If-None-Match precondition. (optional)</param>
        /// <param name="snapshotIdentifier">Snapshot identifier of a returned link. (optional)</param>
        /// <returns>Task of RalvoBexGraduationPlanTypeDescriptor</returns>
        Task<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">If-None-Match precondition. (optional)</param>
        /// <param name="snapshotIdentifier">Snapshot identifier of a returned link. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexGraduationPlanTypeDescriptor)</returns>
        Task<ApiResponse<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change version key changes for identifying key changes of a specific resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Whether to return the &#39;Total-Count&#39; header. (optional)</param>
        /// <param name="snapshotIdentifier">Snapshot identifier of a returned link. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange>> KeyChangesGraduationPlanTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves change version key changes for identifying key changes of a specific resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Whether to return the &#39;Total-Count&#39; header. (optional)</param>
        /// <param name="snapshotIdentifier">Snapshot identifier of a returned link. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange>>> KeyChangesGraduationPlanTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resource(s) based on the information provided.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="graduationPlanTypeDescriptor">The resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostGraduationPlanTypeDescriptorAsync(RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);

        /// <summary>
        /// Creates or updates resource(s) based on the information provided.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="graduationPlanTypeDescriptor">The resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostGraduationPlanTypeDescriptorAsyncWithHttpInfo(RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="graduationPlanTypeDescriptor">The updated resource to be created or updated.</param>
        /// <param name="ifMatch">If-Match precondition. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutGraduationPlanTypeDescriptorAsync(string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="graduationPlanTypeDescriptor">The updated resource to be created or updated.</param>
        /// <param name="ifMatch">If-Match precondition. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutGraduationPlanTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
