/*
 * Defines the call contract for a second descriptor resource with the same seven operations as its
 * sibling interfaces. Each operation is offered as a direct call returning the payload (or void),
 * a WithHttpInfo call returning ApiResponse, and async Task versions of both. The list reads page
 * with int? offset and limit and bound results with a long? change-version range. They differ in
 * what they return: descriptors, deletion records or key-change records. Single-item calls address
 * a descriptor by string id, and the write calls take the descriptor model as their body.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System; 
using System.Collections.Generic; 
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// The members are laid out in two parallel blocks, synchronous then async, and the interface
    /// inherits the IApiAccessor contract.
    /// </summary>
    public interface IProviderProfitabilityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by string id, with an optional ifMatch that defaults to null. The plain form
        /// gives the caller no result.
        /// </summary>
        void DeleteProviderProfitabilityDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Use this variant when the caller needs the ApiResponse wrapper; the payload type is
        /// Object.
        /// </summary>
        ApiResponse<Object> DeleteProviderProfitabilityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Lists TrackedChanges...Delete entries. minChangeVersion and maxChangeVersion are long?
        /// while offset and limit are int?, so change versions can exceed the int range.
        /// </summary>
        List<TrackedChangesRalvoBexProviderProfitabilityDescriptorDelete> DeletesProviderProfitabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProviderProfitabilityDescriptorDelete>> DeletesProviderProfitabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the widest parameter list in the interface: the shared paging and version filters,
        /// plus an int? providerProfitabilityDescriptorId filter ahead of snapshotIdentifier. Named
        /// arguments avoid putting a snapshot value in the wrong slot.
        /// </summary>
        List<RalvoBexProviderProfitabilityDescriptor> GetProviderProfitabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>> GetProviderProfitabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one descriptor by string id. It accepts ifNoneMatch instead of the ifMatch used
        /// by the write calls.
        /// </summary>
        RalvoBexProviderProfitabilityDescriptor GetProviderProfitabilityDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProviderProfitabilityDescriptor> GetProviderProfitabilityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same parameter list as the deletes call but yields TrackedChanges...KeyChange
        /// entries.
        /// </summary>
        List<TrackedChangesRalvoBexProviderProfitabilityDescriptorKeyChange> KeyChangesProviderProfitabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProviderProfitabilityDescriptorKeyChange>> KeyChangesProviderProfitabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create has no id parameter, so the identity of the new item can only come from the body.
        /// The plain form returns void.
        /// </summary>
        void PostProviderProfitabilityDescriptor (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);
        ApiResponse<Object> PostProviderProfitabilityDescriptorWithHttpInfo (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);
        /// <summary>
        /// Replace needs the id, the body and, optionally, ifMatch, in that order.
        /// </summary>
        void PutProviderProfitabilityDescriptor (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);
        /// <summary>
        /// The WithHttpInfo form of put returns ApiResponse&lt;Object&gt;, just like post and
        /// delete.
        /// </summary>
        ApiResponse<Object> PutProviderProfitabilityDescriptorWithHttpInfo (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);

        /// <summary>
        /// The async block pairs one to one with the block above. The plain forms of void calls
        /// become non-generic Task, and every WithHttpInfo form becomes
        /// Task&lt;ApiResponse&lt;...&gt;&gt;.
        /// </summary>
        Task DeleteProviderProfitabilityDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteProviderProfitabilityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProviderProfitabilityDescriptorDelete>> DeletesProviderProfitabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProviderProfitabilityDescriptorDelete>>> DeletesProviderProfitabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same filter order as the synchronous list read, so a positional call can move to the
        /// async form unchanged.
        /// </summary>
        Task<List<RalvoBexProviderProfitabilityDescriptor>> GetProviderProfitabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>>> GetProviderProfitabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexProviderProfitabilityDescriptor> GetProviderProfitabilityDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexProviderProfitabilityDescriptor>> GetProviderProfitabilityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async key-change listing. Its result type matches the synchronous form, wrapped in Task.
        /// </summary>
        Task<List<TrackedChangesRalvoBexProviderProfitabilityDescriptorKeyChange>> KeyChangesProviderProfitabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProviderProfitabilityDescriptorKeyChange>>> KeyChangesProviderProfitabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostProviderProfitabilityDescriptorAsync (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);
        Task<ApiResponse<Object>> PostProviderProfitabilityDescriptorAsyncWithHttpInfo (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);
        /// <summary>
        /// Async replace. Callers must await the Task before they can observe its completion.
        /// </summary>
        Task PutProviderProfitabilityDescriptorAsync (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutProviderProfitabilityDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);
    }
}
