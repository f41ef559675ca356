using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using RestSharp;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IResultDatatypeTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a record that has been changed by someone else (optional)</param>
        /// <returns>void</returns>
        void DeleteResultDatatypeTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteResultDatatypeTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
        List<DeletedResource> DeletesResultDatatypeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesResultDatatypeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  It is recommended to specify at least one value from one of the resource identity constraints.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional)</param>
        /// <param name="resultDatatypeTypeDescriptorId">Indicates the skeletal identifier for the value for the surrogate id.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>List&lt;RalvoBexResultDatatypeTypeDescriptor&gt;</returns>
        List<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexResultDatatypeTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>RalvoBexResultDatatypeTypeDescriptor</returns>
        RalvoBexResultDatatypeTypeDescriptor GetResultDatatypeTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <returns>ApiResponse of RalvoBexResultDatatypeTypeDescriptor</returns>
        ApiResponse<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="resultDatatypeTypeDescriptor">The JSON representation of the \&quot;RalvoBexResultDatatypeTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>void</returns>
        void PostResultDatatypeTypeDescriptor(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostResultDatatypeTypeDescriptorWithHttpInfo(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="resultDatatypeTypeDescriptor">The JSON representation of the \&quot;RalvoBexResultDatatypeTypeDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been recently changed by someone else (optional)</param>
        /// <returns>void</returns>
        void PutResultDatatypeTypeDescriptor(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutResultDatatypeTypeDescriptorWithHttpInfo(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a record that has been changed by someone else (optional)</param>
        /// <returns>Task</returns>
        Task DeleteResultDatatypeTypeDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteResultDatatypeTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        Task<List<DeletedResource>> DeletesResultDatatypeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        Task<ApiResponse<List<DeletedResource>>> DeletesResultDatatypeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  It is recommended to specify at least one value from one of the resource identity constraints.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional)</param>
        /// <param name="resultDatatypeTypeDescriptorId">Indicates the skeletal identifier for the value for the surrogate id.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>Task of List&lt;RalvoBexResultDatatypeTypeDescriptor&gt;</returns>
        Task<List<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexResultDatatypeTypeDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>>> GetResultDatatypeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>Task of RalvoBexResultDatatypeTypeDescriptor</returns>
        Task<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexResultDatatypeTypeDescriptor)</returns>
        Task<ApiResponse<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="resultDatatypeTypeDescriptor">The JSON representation of the \&quot;RalvoBexResultDatatypeTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task</returns>
        Task PostResultDatatypeTypeDescriptorAsync(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostResultDatatypeTypeDescriptorAsyncWithHttpInfo(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="resultDatatypeTypeDescriptor">The JSON representation of the \&quot;RalvoBexResultDatatypeTypeDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been recently changed by someone else (optional)</param>
        /// <returns>Task</returns>
        Task PutResultDatatypeTypeDescriptorAsync(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutResultDatatypeTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
    }
}
