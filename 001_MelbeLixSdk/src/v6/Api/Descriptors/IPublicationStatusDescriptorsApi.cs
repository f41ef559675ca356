/*
 * Declares the client contract for publication status descriptors as seven operations, each
 * offered four ways: a plain synchronous call, a synchronous WithHttpInfo call that wraps the same
 * result in ApiResponse, and Task-returning async forms of both. The operations are a delete by
 * id, a list query, a get by id, two tracked-change queries for deletes and key changes, a create
 * and an update. Every optional parameter is nullable with a null default, so callers pass only
 * what they need and the rest arrive as null. The interface declares no fields.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementing class must meet that contract as well as the 28
    /// members below. Adding an operation here means adding all four of its forms to keep the
    /// pattern every operation follows.
    /// </summary>
    public interface IPublicationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, and its WithHttpInfo twin returns ApiResponse&lt;object&gt;, so a
        /// delete gives back no typed descriptor. ifMatch may be omitted, and then it reaches the
        /// implementation as null.
        /// </summary>
        void                                                                DeletePublicationStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<object>                                                 DeletePublicationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deleted-entry records typed as
        /// TrackedChangesRalvoBexPublicationStatusDescriptorDelete. It takes six optional arguments
        /// and, unlike GetPublicationStatusDescriptors, has no publicationStatusDescriptorId
        /// filter.
        /// </summary>
        List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>           DeletesPublicationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>> DeletesPublicationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds publicationStatusDescriptorId as a sixth parameter ahead of snapshotIdentifier, so
        /// positional calls differ between queries. A positional snapshot call here is
        /// GetPublicationStatusDescriptors(0, 25, null, null, true, null, "s"), while the
        /// tracked-change queries take the snapshot sixth, as in
        /// DeletesPublicationStatusDescriptors(0, 25, null, null, true, "s"). Named arguments avoid
        /// the mismatch.
        /// </summary>
        List<RalvoBexPublicationStatusDescriptor>                               GetPublicationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPublicationStatusDescriptor>>                  GetPublicationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes id as a string, whereas the list filter above is an int?, so the two are not
        /// interchangeable by type. ifNoneMatch and snapshotIdentifier are optional and default to
        /// null.
        /// </summary>
        RalvoBexPublicationStatusDescriptor                                     GetPublicationStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPublicationStatusDescriptor>                        GetPublicationStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same six parameters in the same order as DeletesPublicationStatusDescriptors and
        /// differs only in its element type,
        /// TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>        KeyChangesPublicationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>> KeyChangesPublicationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the descriptor body, with no id and no ifMatch. Like delete, it
        /// returns void, or ApiResponse&lt;object&gt; in the WithHttpInfo form.
        /// </summary>
        void                                                                PostPublicationStatusDescriptor(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        ApiResponse<object>                                                 PostPublicationStatusDescriptorWithHttpInfo(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        /// <summary>
        /// Update requires id and then the body, with ifMatch last and optional. Because id and
        /// ifMatch are both strings, a call that swaps them still compiles, so argument order needs
        /// care.
        /// </summary>
        void                                                                PutPublicationStatusDescriptor(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        ApiResponse<object>                                                 PutPublicationStatusDescriptorWithHttpInfo(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members repeat the fourteen synchronous members above in the same order with
        /// identical parameters. They return Task where the sync form is void and Task&lt;T&gt;
        /// otherwise, and in the WithHttpInfo names "Async" comes before "WithHttpInfo".
        /// </summary>
        Task                                                                DeletePublicationStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>>                                           DeletePublicationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>> DeletesPublicationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>>> DeletesPublicationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexPublicationStatusDescriptor>>                         GetPublicationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexPublicationStatusDescriptor>>>            GetPublicationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexPublicationStatusDescriptor>                               GetPublicationStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexPublicationStatusDescriptor>>                  GetPublicationStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>>  KeyChangesPublicationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>>> KeyChangesPublicationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task                                                                PostPublicationStatusDescriptorAsync(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        Task<ApiResponse<object>>                                           PostPublicationStatusDescriptorAsyncWithHttpInfo(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        Task                                                                PutPublicationStatusDescriptorAsync(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<object>>                                           PutPublicationStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
    }
}
