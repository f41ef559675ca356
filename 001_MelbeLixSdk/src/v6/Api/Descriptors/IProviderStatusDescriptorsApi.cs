/*
 * Gives the client contract for a third descriptor resource, following the same seven-operation,
 * four-form pattern. Reads return a page of descriptors, one descriptor by string id, or tracked
 * delete and key-change records. Writes create, replace or delete a descriptor. Within each
 * operation the four forms share one parameter list. They differ only in whether the result is
 * wrapped in ApiResponse and whether it is returned through a Task.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System; 
using System.Collections.Generic; 
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor. Its members mirror the sibling descriptor interfaces, with
    /// status-descriptor types in their signatures.
    /// </summary>
    public interface IProviderStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes the item addressed by a string id. ifMatch may be left null.
        /// </summary>
        void DeleteProviderStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteProviderStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges...Delete records rather than descriptors. It takes the common
        /// paging, change-version, totalCount and snapshotIdentifier options, but no descriptor id.
        /// </summary>
        List<TrackedChangesRalvoBexProviderStatusDescriptorDelete> DeletesProviderStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProviderStatusDescriptorDelete>> DeletesProviderStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// providerStatusDescriptorId is an int? filter that comes before snapshotIdentifier. It is
        /// separate from the string id used by the single-item calls.
        /// </summary>
        List<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item read returns a RalvoBexProviderStatusDescriptor directly. The next
        /// member returns the same thing inside ApiResponse.
        /// </summary>
        RalvoBexProviderStatusDescriptor GetProviderStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key changes are listed with the same options as deletions, as TrackedChanges...KeyChange
        /// records.
        /// </summary>
        List<TrackedChangesRalvoBexProviderStatusDescriptorKeyChange> KeyChangesProviderStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>> KeyChangesProviderStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create sends only the descriptor body.
        /// </summary>
        void PostProviderStatusDescriptor (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        ApiResponse<Object> PostProviderStatusDescriptorWithHttpInfo (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        /// <summary>
        /// Replace combines the string id, the body and an optional ifMatch.
        /// </summary>
        void PutProviderStatusDescriptor (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProviderStatusDescriptorWithHttpInfo (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// Async counterparts in the same order as the members above. Each returns Task or
        /// Task&lt;T&gt;, matching the void or T result of the synchronous form.
        /// </summary>
        Task DeleteProviderStatusDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteProviderStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProviderStatusDescriptorDelete>> DeletesProviderStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProviderStatusDescriptorDelete>>> DeletesProviderStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list read keeps the providerStatusDescriptorId filter in the same position.
        /// </summary>
        Task<List<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexProviderStatusDescriptor>>> GetProviderStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>> KeyChangesProviderStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>>> KeyChangesProviderStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create. The WithHttpInfo form that follows resolves to ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostProviderStatusDescriptorAsync (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        Task<ApiResponse<Object>> PostProviderStatusDescriptorAsyncWithHttpInfo (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        /// <summary>
        /// Async replace, taking the same three parameters as the synchronous put.
        /// </summary>
        Task PutProviderStatusDescriptorAsync (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutProviderStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
    }
}
