using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using RestSharp;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IResponsibilityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a record that has been changed by someone else (optional)</param>
        /// <returns>void</returns>
        void DeleteResponsibilityDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteResponsibilityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
        List<DeletedResource> DeletesResponsibilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesResponsibilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  It is recommended to specify at least one value from one of the resource identity constraints.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional)</param>
        /// <param name="responsibilityDescriptorId">Indicates the skeletal identifier for the value for the surrogate id.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>List&lt;RalvoBexResponsibilityDescriptor&gt;</returns>
        List<RalvoBexResponsibilityDescriptor> GetResponsibilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? responsibilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexResponsibilityDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexResponsibilityDescriptor>> GetResponsibilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? responsibilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>RalvoBexResponsibilityDescriptor</returns>
        RalvoBexResponsibilityDescriptor GetResponsibilityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <returns>ApiResponse of RalvoBexResponsibilityDescriptor</returns>
        ApiResponse<RalvoBexResponsibilityDescriptor> GetResponsibilityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="responsibilityDescriptor">The JSON representation of the \&quot;RalvoBexResponsibilityDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>void</returns>
        void PostResponsibilityDescriptor(RalvoBexResponsibilityDescriptor responsibilityDescriptor);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostResponsibilityDescriptorWithHttpInfo(RalvoBexResponsibilityDescriptor responsibilityDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="responsibilityDescriptor">The JSON representation of the \&quot;RalvoBexResponsibilityDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been recently changed by someone else (optional)</param>
        /// <returns>void</returns>
        void PutResponsibilityDescriptor(string id, RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutResponsibilityDescriptorWithHttpInfo(string id, RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a record that has been changed by someone else (optional)</param>
        /// <returns>Task</returns>
        Task DeleteResponsibilityDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteResponsibilityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        Task<List<DeletedResource>> DeletesResponsibilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        Task<ApiResponse<List<DeletedResource>>> DeletesResponsibilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  It is recommended to specify at least one value from one of the resource identity constraints.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional)</param>
        /// <param name="responsibilityDescriptorId">Indicates the skeletal identifier for the value for the surrogate id.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>Task of List&lt;RalvoBexResponsibilityDescriptor&gt;</returns>
        Task<List<RalvoBexResponsibilityDescriptor>> GetResponsibilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? responsibilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexResponsibilityDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexResponsibilityDescriptor>>> GetResponsibilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? responsibilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>Task of RalvoBexResponsibilityDescriptor</returns>
        Task<RalvoBexResponsibilityDescriptor> GetResponsibilityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexResponsibilityDescriptor)</returns>
        Task<ApiResponse<RalvoBexResponsibilityDescriptor>> GetResponsibilityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="responsibilityDescriptor">The JSON representation of the \&quot;RalvoBexResponsibilityDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task</returns>
        Task PostResponsibilityDescriptorAsync(RalvoBexResponsibilityDescriptor responsibilityDescriptor);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostResponsibilityDescriptorAsyncWithHttpInfo(RalvoBexResponsibilityDescriptor responsibilityDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="responsibilityDescriptor">The JSON representation of the \&quot;RalvoBexResponsibilityDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been recently changed by someone else (optional)</param>
        /// <returns>Task</returns>
        Task PutResponsibilityDescriptorAsync(string id, RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutResponsibilityDescriptorAsyncWithHttpInfo(string id, RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);
    }
}
