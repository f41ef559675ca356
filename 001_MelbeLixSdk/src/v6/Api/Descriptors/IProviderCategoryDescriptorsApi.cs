/*
 * Declares the client calls for one descriptor resource. Each of the seven operations comes in
 * four forms: a plain call, a WithHttpInfo call that wraps the same result in ApiResponse, and a
 * Task-returning async version of each. Four operations read: a filtered page of descriptors, one
 * descriptor by string id, and change-tracked lists of deletions and of key changes. Three
 * operations write: create, replace by id and delete by id. Every optional argument defaults to
 * null, so callers pass only the filters they need.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System; 
using System.Collections.Generic; 
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor means any implementation must also meet that contract. The
    /// synchronous block and the async block list the same operations in the same order.
    /// </summary>
    public interface IProviderCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain delete returns nothing. The id is a string here, while the list read filters
        /// on an int? descriptor id.
        /// </summary>
        void DeleteProviderCategoryDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Sends the same request as the void delete but hands back an ApiResponse&lt;Object&gt;.
        /// For delete, this is the only way through this interface to look at the response.
        /// </summary>
        ApiResponse<Object> DeleteProviderCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion records typed as TrackedChanges...Delete instead of descriptors. It
        /// shares offset/limit paging and the minChangeVersion/maxChangeVersion window with the
        /// other list calls, but has no descriptor id filter.
        /// </summary>
        List<TrackedChangesRalvoBexProviderCategoryDescriptorDelete> DeletesProviderCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProviderCategoryDescriptorDelete>> DeletesProviderCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only this list call adds providerCategoryDescriptorId, and it sits just before
        /// snapshotIdentifier. A caller who passes snapshotIdentifier positionally must fill that
        /// slot first, or use a named argument.
        /// </summary>
        List<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the descriptor itself. ifNoneMatch and snapshotIdentifier are both optional.
        /// </summary>
        RalvoBexProviderCategoryDescriptor GetProviderCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change records come back as TrackedChanges...KeyChange items, using the same paging
        /// and change-version parameters as the deletes list.
        /// </summary>
        List<TrackedChangesRalvoBexProviderCategoryDescriptorKeyChange> KeyChangesProviderCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProviderCategoryDescriptorKeyChange>> KeyChangesProviderCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body, with no id, and returns void. Put differs by needing both
        /// the string id and the body.
        /// </summary>
        void PostProviderCategoryDescriptor (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        ApiResponse<Object> PostProviderCategoryDescriptorWithHttpInfo (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        /// <summary>
        /// Replace takes the same id and optional ifMatch as delete, plus the body placed between
        /// them.
        /// </summary>
        void PutProviderCategoryDescriptor (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProviderCategoryDescriptorWithHttpInfo (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// From here every synchronous member is repeated with a Task result. A non-generic Task
        /// stands for a void synchronous form, and Task&lt;T&gt; stands for one that returns T.
        /// </summary>
        Task DeleteProviderCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteProviderCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProviderCategoryDescriptorDelete>> DeletesProviderCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProviderCategoryDescriptorDelete>>> DeletesProviderCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list read keeps the same parameter order, including the descriptor id filter
        /// before snapshotIdentifier.
        /// </summary>
        Task<List<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexProviderCategoryDescriptor>>> GetProviderCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexProviderCategoryDescriptorKeyChange>> KeyChangesProviderCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProviderCategoryDescriptorKeyChange>>> KeyChangesProviderCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostProviderCategoryDescriptorAsync (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        /// <summary>
        /// The WithHttpInfo async forms of post, put and delete all yield
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;, matching their synchronous counterparts.
        /// </summary>
        Task<ApiResponse<Object>> PostProviderCategoryDescriptorAsyncWithHttpInfo (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        Task PutProviderCategoryDescriptorAsync (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutProviderCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
    }
}
