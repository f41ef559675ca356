/*
 * Declares the client contract for NetworkPurposeDescriptor records as 28 members: seven
 * operations, each in plain, WithHttpInfo, async and async WithHttpInfo form. The WithHttpInfo
 * forms return the same payload wrapped in ApiResponse, and operations that are void elsewhere
 * return ApiResponse<Object> there. All optional parameters default to null, and each sync method
 * has the same parameter list as its async counterpart.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Any implementer also has to meet IApiAccessor. The synchronous block comes first, and the
    /// async block repeats it in the same order.
    /// </summary>
    public interface INetworkPurposeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a required id plus an optional ifMatch and returns nothing, whereas the next line
        /// returns ApiResponse&lt;Object&gt; for the same arguments.
        /// </summary>
        void DeleteNetworkPurposeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteNetworkPurposeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six filters are nullable and none is required. For example, limit: 100 with
        /// minChangeVersion: 5000 sets two of them and leaves offset, maxChangeVersion, totalCount
        /// and snapshotIdentifier null.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete> DeletesNetworkPurposeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>> DeletesNetworkPurposeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? networkPurposeDescriptorId as the sixth parameter. As a result,
        /// snapshotIdentifier sits seventh here but sixth in the deletes and key-change listings.
        /// </summary>
        System.Collections.Generic.List<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lookup by id takes ifNoneMatch, not ifMatch, and an optional snapshotIdentifier. The
        /// id here is a string, while the id filter on the listing above is an int?.
        /// </summary>
        RalvoBexNetworkPurposeDescriptor GetNetworkPurposeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns KeyChange items using exactly the same parameters as the deletes listing.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange> KeyChangesNetworkPurposeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>> KeyChangesNetworkPurposeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has a single required parameter, the descriptor body.
        /// </summary>
        void PostNetworkPurposeDescriptor(RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        ApiResponse<Object> PostNetworkPurposeDescriptorWithHttpInfo(RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        /// <summary>
        /// Put takes the id, then the body, then the optional ifMatch.
        /// </summary>
        void PutNetworkPurposeDescriptor(string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutNetworkPurposeDescriptorWithHttpInfo(string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members keep the synchronous names with an Async suffix, placed before
        /// WithHttpInfo where that is present. None of them takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteNetworkPurposeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNetworkPurposeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>> DeletesNetworkPurposeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>>> DeletesNetworkPurposeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexNetworkPurposeDescriptor>>> GetNetworkPurposeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async by-id read returns Task&lt;RalvoBexNetworkPurposeDescriptor&gt;, so the record
        /// is available only once the task completes.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>> KeyChangesNetworkPurposeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>>> KeyChangesNetworkPurposeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostNetworkPurposeDescriptorAsync(RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostNetworkPurposeDescriptorAsyncWithHttpInfo(RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        /// <summary>
        /// Async put still lists ifMatch last and optional, so existing named arguments carry over
        /// unchanged.
        /// </summary>
        System.Threading.Tasks.Task PutNetworkPurposeDescriptorAsync(string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutNetworkPurposeDescriptorAsyncWithHttpInfo(string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
    }
}
