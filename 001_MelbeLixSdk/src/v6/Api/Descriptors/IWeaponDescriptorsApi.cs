using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Contract for the weapon descriptor code list. It mirrors the visa descriptor contract member
    /// for member; only the resource types and the filter name differ. Keep the two in step so that
    /// code written against one pattern works for both.
    /// </summary>
    public interface IWeaponDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one weapon descriptor by id. ifMatch is optional and defaults to null. Use the
        /// WithHttpInfo form when the response status or headers matter.
        /// </summary>
        void DeleteWeaponDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning ApiResponse of Object, because no typed body comes back.
        /// </summary>
        ApiResponse<Object> DeleteWeaponDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Reads tracked weapon descriptor deletions as a page. The parameter order (offset, limit,
        /// minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier) is shared with
        /// KeyChanges, and positional callers rely on it. Paging example: limit 50 with offsets 0,
        /// 50 and 100 reads the first 150 items in three calls.
        /// </summary>
        List<TrackedChangesRalvoBexWeaponDescriptorDelete> DeletesWeaponDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletion page wrapped in ApiResponse. Read Total-Count from its headers when totalCount
        /// is true.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> DeletesWeaponDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists weapon descriptors. The int? weaponDescriptorId filter comes before
        /// snapshotIdentifier, so the sixth position differs from the Deletes and KeyChanges calls.
        /// Use named arguments to avoid mismatching values.
        /// </summary>
        List<RalvoBexWeaponDescriptor> GetWeaponDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same list wrapped in ApiResponse, with an identical parameter order.
        /// </summary>
        ApiResponse<List<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific weaponDescriptor resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the weaponDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged weaponDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>RalvoBexWeaponDescriptor</returns>
        RalvoBexWeaponDescriptor GetWeaponDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific weaponDescriptor resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the weaponDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged weaponDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>ApiResponse of RalvoBexWeaponDescriptor</returns>
        ApiResponse<RalvoBexWeaponDescriptor> GetWeaponDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads key changes for weapon descriptors. The parameters match the Deletes call exactly.
        /// Reuse one snapshotIdentifier across pages to keep every page consistent.
        /// </summary>
        List<TrackedChangesRalvoBexWeaponDescriptorKeyChange> KeyChangesWeaponDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key change page wrapped in ApiResponse for header access.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> KeyChangesWeaponDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates a weapon descriptor from the body. It takes no id and no ifMatch, and
        /// nothing is returned.
        /// </summary>
        void PostWeaponDescriptor (RalvoBexWeaponDescriptor weaponDescriptor);
        /// <summary>
        /// Post returning ApiResponse of Object.
        /// </summary>
        ApiResponse<Object> PostWeaponDescriptorWithHttpInfo (RalvoBexWeaponDescriptor weaponDescriptor);
        /// <summary>
        /// Replaces the weapon descriptor with the given id. The order is id, body, then the
        /// optional ifMatch. A null ifMatch leaves out the version check.
        /// </summary>
        void PutWeaponDescriptor (string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);
        /// <summary>
        /// Put returning ApiResponse of Object.
        /// </summary>
        ApiResponse<Object> PutWeaponDescriptorWithHttpInfo (string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);

        #region Asynchronous Operations
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteWeaponDescriptorByIdAsync (string id, string ifMatch = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteWeaponDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexWeaponDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> DeletesWeaponDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexWeaponDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>>> DeletesWeaponDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="weaponDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexWeaponDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="weaponDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexWeaponDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexWeaponDescriptor>>> GetWeaponDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific weaponDescriptor resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the weaponDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged weaponDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of RalvoBexWeaponDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexWeaponDescriptor> GetWeaponDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific weaponDescriptor resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the weaponDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged weaponDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexWeaponDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexWeaponDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> KeyChangesWeaponDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexWeaponDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>>> KeyChangesWeaponDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor">The JSON representation of the &quot;weaponDescriptor&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostWeaponDescriptorAsync (RalvoBexWeaponDescriptor weaponDescriptor);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor">The JSON representation of the &quot;weaponDescriptor&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostWeaponDescriptorAsyncWithHttpInfo (RalvoBexWeaponDescriptor weaponDescriptor);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="weaponDescriptor">The JSON representation of the &quot;weaponDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutWeaponDescriptorAsync (string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="weaponDescriptor">The JSON representation of the &quot;weaponDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutWeaponDescriptorAsyncWithHttpInfo (string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
