using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Contract for the visa descriptor code list. Each operation comes as a pair: a plain form
    /// that returns only the body, and a WithHttpInfo form that returns the ApiResponse wrapper.
    /// The asynchronous region below repeats every pair as a Task. Implementations must keep all
    /// four variants with the same parameter lists, because callers may switch between them freely.
    /// </summary>
    public interface IVisaDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one visa descriptor by its resource identifier. The id is required and comes
        /// first. ifMatch is optional and defaults to null, which lets the call compile without a
        /// version check. Nothing is returned, so use the WithHttpInfo form when the status code or
        /// headers are needed.
        /// </summary>
        void DeleteVisaDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Same delete as above, but the ApiResponse of Object is returned. Its body is typed as
        /// Object because this operation has no typed payload.
        /// </summary>
        ApiResponse<Object> DeleteVisaDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Reads the tracked deletions of visa descriptors as a page. The first five parameters
        /// (offset, limit, minChangeVersion, maxChangeVersion, totalCount) appear in this exact
        /// order on every list call in this interface, and snapshotIdentifier is always last.
        /// Callers that pass them by position depend on that order, so inserting a parameter in the
        /// middle would silently shift their arguments. Paging example: offset 0 with limit 25
        /// reads items 1 to 25, and offset 25 with limit 25 reads items 26 to 50.
        /// </summary>
        List<TrackedChangesRalvoBexVisaDescriptorDelete> DeletesVisaDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletion page as above, wrapped in ApiResponse. Use this form to read the Total-Count
        /// header that totalCount asks for; the plain form exposes only the list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists visa descriptors. This call has one extra filter, visaDescriptorId, which is an
        /// int?. It sits before snapshotIdentifier, so this signature differs from the Deletes and
        /// KeyChanges calls at the sixth position. A positional string in that slot will not
        /// compile here, so prefer named arguments. A change window is bounded by minChangeVersion
        /// and maxChangeVersion. For example, with min 101 and max 200, the next window can start
        /// at 201.
        /// </summary>
        List<RalvoBexVisaDescriptor> GetVisaDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same list as above, wrapped in ApiResponse, with an identical parameter order. Keep the
        /// two signatures in step whenever a filter is added.
        /// </summary>
        ApiResponse<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific visaDescriptor resource based on the resource's identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the visaDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged visaDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>RalvoBexVisaDescriptor</returns>
        RalvoBexVisaDescriptor GetVisaDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific visaDescriptor resource based on the resource's identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the visaDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged visaDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>ApiResponse of RalvoBexVisaDescriptor</returns>
        ApiResponse<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads key changes for visa descriptors. It takes the same paging and change window
        /// parameters as the Deletes call and has no resource filter. When the same
        /// snapshotIdentifier is reused across pages, all pages are read from one snapshot.
        /// </summary>
        List<TrackedChangesRalvoBexVisaDescriptorKeyChange> KeyChangesVisaDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key change page as above, wrapped in ApiResponse, which gives access to headers such as
        /// Total-Count.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a visa descriptor from the JSON body. There is no id and no ifMatch
        /// here, so this call carries no version check. Nothing is returned.
        /// </summary>
        void PostVisaDescriptor (RalvoBexVisaDescriptor visaDescriptor);
        /// <summary>
        /// Post as above, returning ApiResponse of Object so that the status code and headers can
        /// be inspected.
        /// </summary>
        ApiResponse<Object> PostVisaDescriptorWithHttpInfo (RalvoBexVisaDescriptor visaDescriptor);
        /// <summary>
        /// Replaces the visa descriptor with the given id. Argument order is id, then body, then
        /// the optional ifMatch. ifMatch is the only optional argument, and leaving it null omits
        /// the version check from the call.
        /// </summary>
        void PutVisaDescriptor (string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);
        /// <summary>
        /// Put as above, returning ApiResponse of Object.
        /// </summary>
        ApiResponse<Object> PutVisaDescriptorWithHttpInfo (string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);

        #region Asynchronous Operations
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteVisaDescriptorByIdAsync (string id, string ifMatch = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteVisaDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexVisaDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexVisaDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>>> DeletesVisaDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="visaDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexVisaDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="visaDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexVisaDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexVisaDescriptor>>> GetVisaDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific visaDescriptor resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the visaDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged visaDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of RalvoBexVisaDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific visaDescriptor resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the visaDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged visaDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexVisaDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexVisaDescriptor>> GetVisaDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change version key-related information for specific resources within the page boundaries provided.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexVisaDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change version key-related information for specific resources within the page boundaries provided.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexVisaDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>>> KeyChangesVisaDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="visaDescriptor">The JSON representation of the &quot;visaDescriptor&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostVisaDescriptorAsync (RalvoBexVisaDescriptor visaDescriptor);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="visaDescriptor">The JSON representation of the &quot;visaDescriptor&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostVisaDescriptorAsyncWithHttpInfo (RalvoBexVisaDescriptor visaDescriptor);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="visaDescriptor">The JSON representation of the &quot;visaDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutVisaDescriptorAsync (string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="visaDescriptor">The JSON representation of the &quot;visaDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutVisaDescriptorAsyncWithHttpInfo (string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
