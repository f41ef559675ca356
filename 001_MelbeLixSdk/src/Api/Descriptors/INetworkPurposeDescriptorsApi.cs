/*
 * Declares the client calls for the network purpose descriptor resource, with the same layout as
 * the neighbouring descriptor interface. It covers delete by id, deletion and key-change feeds,
 * list and by-id reads, partitions, create and replace. Each call appears twice: once returning
 * only the payload, and once as a WithHttpInfo twin wrapped in ApiResponse. The whole set is then
 * repeated as Task-returning Async methods with identical parameters.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Only the model types and method names differ from the other descriptor interface. A change
    /// to one signature usually means changing its WithHttpInfo and Async counterparts too.
    /// </summary>
    public interface INetworkPurposeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required, and ifMatch defaults to null. Because the method returns void,
        /// response details are only available through the WithHttpInfo form.
        /// </summary>
        void DeleteNetworkPurposeDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteNetworkPurposeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The deletion feed pages by offset and limit and can be narrowed by long change-version
        /// bounds. It has no field filters, unlike the list call.
        /// </summary>
        List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete> DeletesNetworkPurposeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>> DeletesNetworkPurposeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Both offset/limit and pageToken/pageSize are accepted, and the signature sets no rule
        /// between them. The parameter is named _namespace because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// The by-id read accepts ifNoneMatch and useSnapshot only. Every other filter belongs to
        /// the list call.
        /// </summary>
        RalvoBexNetworkPurposeDescriptor GetNetworkPurposeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// The partitions call returns the shared InlineResponse200 model and uses number in place
        /// of paging arguments. Its other filters match the list call.
        /// </summary>
        InlineResponse200 GetNetworkPurposeDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetNetworkPurposeDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// The parameter list is identical to the deletion feed's, differing only in the element
        /// type returned.
        /// </summary>
        List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange> KeyChangesNetworkPurposeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>> KeyChangesNetworkPurposeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Creation takes the body alone. The void return gives the caller nothing back.
        /// </summary>
        void PostNetworkPurposeDescriptor(RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);

        ApiResponse<Object> PostNetworkPurposeDescriptorWithHttpInfo(RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);

        /// <summary>
        /// The id travels separately from the body, with an optional ifMatch.
        /// </summary>
        void PutNetworkPurposeDescriptor(string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutNetworkPurposeDescriptorWithHttpInfo(string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        /// <summary>
        /// Async half begins. Task replaces void and Task&lt;T&gt; replaces T, and parameters stay
        /// the same.
        /// </summary>
        System.Threading.Tasks.Task DeleteNetworkPurposeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNetworkPurposeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>> DeletesNetworkPurposeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>>> DeletesNetworkPurposeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The same optional parameters in the same order as the sync list call, so positional
        /// arguments carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>> GetNetworkPurposeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<InlineResponse200> GetNetworkPurposeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetNetworkPurposeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>> KeyChangesNetworkPurposeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>>> KeyChangesNetworkPurposeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostNetworkPurposeDescriptorAsync(RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostNetworkPurposeDescriptorAsyncWithHttpInfo(RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        System.Threading.Tasks.Task PutNetworkPurposeDescriptorAsync(string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async replace with full response is the final member, and its suffix order is Async
        /// followed by WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutNetworkPurposeDescriptorAsyncWithHttpInfo(string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        
    }
}
