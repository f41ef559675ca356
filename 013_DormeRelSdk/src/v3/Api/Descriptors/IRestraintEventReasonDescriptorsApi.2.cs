using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using RestSharp;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IRestraintEventReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a record that has been changed by someone else (optional)</param>
        /// <returns>void</returns>
        void DeleteRestraintEventReasonDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteRestraintEventReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
        List<DeletedResource> DeletesRestraintEventReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesRestraintEventReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  It is recommended to specify at least one value from one of the resource identity constraints.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional)</param>
        /// <param name="restraintEventReasonDescriptorId">Indicates the skeletal identifier for the value for the surrogate id.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>List&lt;RalvoBexRestraintEventReasonDescriptor&gt;</returns>
        List<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexRestraintEventReasonDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>> GetRestraintEventReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>RalvoBexRestraintEventReasonDescriptor</returns>
        RalvoBexRestraintEventReasonDescriptor GetRestraintEventReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <returns>ApiResponse of RalvoBexRestraintEventReasonDescriptor</returns>
        ApiResponse<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="restraintEventReasonDescriptor">The JSON representation of the \&quot;RalvoBexRestraintEventReasonDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>void</returns>
        void PostRestraintEventReasonDescriptor(RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostRestraintEventReasonDescriptorWithHttpInfo(RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="restraintEventReasonDescriptor">The JSON representation of the \&quot;RalvoBexRestraintEventReasonDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been recently changed by someone else (optional)</param>
        /// <returns>void</returns>
        void PutRestraintEventReasonDescriptor(string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutRestraintEventReasonDescriptorWithHttpInfo(string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a record that has been changed by someone else (optional)</param>
        /// <returns>Task</returns>
        Task DeleteRestraintEventReasonDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteRestraintEventReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        Task<List<DeletedResource>> DeletesRestraintEventReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        Task<ApiResponse<List<DeletedResource>>> DeletesRestraintEventReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  It is recommended to specify at least one value from one of the resource identity constraints.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional)</param>
        /// <param name="restraintEventReasonDescriptorId">Indicates the skeletal identifier for the value for the surrogate id.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>Task of List&lt;RalvoBexRestraintEventReasonDescriptor&gt;</returns>
        Task<List<RalvoBexRestraintEventReasonDescriptor>> GetRestraintEventReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexRestraintEventReasonDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>>> GetRestraintEventReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot context that should be used when retrieving the resource (optional)</param>
        /// <returns>Task of RalvoBexRestraintEventReasonDescriptor</returns>
        Task<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate key value.
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexRestraintEventReasonDescriptor)</returns>
        Task<ApiResponse<RalvoBexRestraintEventReasonDescriptor>> GetRestraintEventReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="restraintEventReasonDescriptor">The JSON representation of the \&quot;RalvoBexRestraintEventReasonDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task</returns>
        Task PostRestraintEventReasonDescriptorAsync(RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        /// <summary>
        /// Creates or updates a resource.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostRestraintEventReasonDescriptorAsyncWithHttpInfo(RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="restraintEventReasonDescriptor">The JSON representation of the \&quot;RalvoBexRestraintEventReasonDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been recently changed by someone else (optional)</param>
        /// <returns>Task</returns>
        Task PutRestraintEventReasonDescriptorAsync(string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutRestraintEventReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
    }
}
