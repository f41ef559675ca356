using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using RestSharp;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IResponseIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a record that has been changed by someone else (optional)</param>
        /// <returns>void</returns>
        void DeleteResponseIndicatorDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteResponseIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource resource can be used to identify deleted resources over a period of time.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesResponseIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesResponseIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  It is recommended to specify at least one value from one of the resource identity constraints.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional)</param>
        /// <param name="responseIndicatorDescriptorId">Indicates the skeletal identifier for the value for the surrogate id.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>List&lt;RalvoBexResponseIndicatorDescriptor&gt;</returns>
        List<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? responseIndicatorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexResponseIndicatorDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? responseIndicatorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>RalvoBexResponseIndicatorDescriptor</returns>
        RalvoBexResponseIndicatorDescriptor GetResponseIndicatorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <returns>ApiResponse of RalvoBexResponseIndicatorDescriptor</returns>
        ApiResponse<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="responseIndicatorDescriptor">The JSON representation of the \&quot;RalvoBexResponseIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>void</returns>
        void PostResponseIndicatorDescriptor(RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostResponseIndicatorDescriptorWithHttpInfo(RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="responseIndicatorDescriptor">The JSON representation of the \&quot;RalvoBexResponseIndicatorDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been recently changed by someone else (optional)</param>
        /// <returns>void</returns>
        void PutResponseIndicatorDescriptor(string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutResponseIndicatorDescriptorWithHttpInfo(string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a record that has been changed by someone else (optional)</param>
        /// <returns>Task</returns>
        Task DeleteResponseIndicatorDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteResponseIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource resource can be used to identify deleted resources over a period of time.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        Task<List<DeletedResource>> DeletesResponseIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        Task<ApiResponse<List<DeletedResource>>> DeletesResponseIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  It is recommended to specify at least one value from one of the resource identity constraints.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional)</param>
        /// <param name="responseIndicatorDescriptorId">Indicates the skeletal identifier for the value for the surrogate id.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>Task of List&lt;RalvoBexResponseIndicatorDescriptor&gt;</returns>
        Task<List<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? responseIndicatorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexResponseIndicatorDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexResponseIndicatorDescriptor>>> GetResponseIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? responseIndicatorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>Task of RalvoBexResponseIndicatorDescriptor</returns>
        Task<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexResponseIndicatorDescriptor)</returns>
        Task<ApiResponse<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="responseIndicatorDescriptor">The JSON representation of the \&quot;RalvoBexResponseIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task</returns>
        Task PostResponseIndicatorDescriptorAsync(RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostResponseIndicatorDescriptorAsyncWithHttpInfo(RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="responseIndicatorDescriptor">The JSON representation of the \&quot;RalvoBexResponseIndicatorDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been recently changed by someone else (optional)</param>
        /// <returns>Task</returns>
        Task PutResponseIndicatorDescriptorAsync(string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutResponseIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
    }
}
