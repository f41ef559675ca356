/*
 * Provides the race descriptor client contract as seven operations, each in four forms: plain
 * sync, a sync WithHttpInfo form returning ApiResponse of the result, and Task-based async
 * versions of both. The operations are a delete, create and update, a get by string id, a filtered
 * list, and tracked-change lists for deletions and key changes. Every parameter except id and the
 * body is nullable and optional, with a null default.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation owes that contract plus the 28 members below,
    /// grouped four per operation.
    /// </summary>
    public interface IRaceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Nothing typed comes back from a delete: the result is void, or ApiResponse&lt;object&gt;
        /// in the WithHttpInfo form. The optional ifMatch arrives as null when omitted.
        /// </summary>
        void                                                    DeleteRaceDescriptorById(string id, string ifMatch = null);
        ApiResponse<object>                                     DeleteRaceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes offset and limit as int?, the change-version bounds as long?, and totalCount as
        /// bool?, with snapshotIdentifier last. It has no raceDescriptorId filter.
        /// </summary>
        List<TrackedChangesRalvoBexRaceDescriptorDelete>           DeletesRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>> DeletesRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes raceDescriptorId (int?) sixth, before snapshotIdentifier. The tracked-change
        /// queries lack it, so the same positional argument list lines up differently across the
        /// queries: GetRaceDescriptors(0, 10, null, null, false, null, "s") puts the snapshot
        /// seventh, but the tracked-change queries take it sixth.
        /// </summary>
        List<RalvoBexRaceDescriptor>                               GetRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexRaceDescriptor>>                  GetRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is a string, not the int? accepted by the list filter. ifNoneMatch and
        /// snapshotIdentifier may be left out.
        /// </summary>
        RalvoBexRaceDescriptor                                     GetRaceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexRaceDescriptor>                        GetRaceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameters as DeletesRaceDescriptors and returns
        /// TrackedChangesRalvoBexRaceDescriptorKeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexRaceDescriptorKeyChange>        KeyChangesRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>> KeyChangesRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes just the body, with no id and no ifMatch.
        /// </summary>
        void                                                    PostRaceDescriptor(RalvoBexRaceDescriptor raceDescriptor);
        ApiResponse<object>                                     PostRaceDescriptorWithHttpInfo(RalvoBexRaceDescriptor raceDescriptor);
        /// <summary>
        /// id first, body second, optional ifMatch last. Both id and ifMatch are strings, so
        /// swapping them still compiles.
        /// </summary>
        void                                                    PutRaceDescriptor(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        ApiResponse<object>                                     PutRaceDescriptorWithHttpInfo(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms below match the sync members above one for one, in the same order. They
        /// return Task or Task&lt;T&gt;, and in the WithHttpInfo names "Async" precedes
        /// "WithHttpInfo".
        /// </summary>
        Task                                                    DeleteRaceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>>                               DeleteRaceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexRaceDescriptorDelete>>      DeletesRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>>> DeletesRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexRaceDescriptor>>                          GetRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexRaceDescriptor>>>             GetRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexRaceDescriptor>                                GetRaceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexRaceDescriptor>>                   GetRaceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>>   KeyChangesRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>>> KeyChangesRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task                                                    PostRaceDescriptorAsync(RalvoBexRaceDescriptor raceDescriptor);
        Task<ApiResponse<object>>                               PostRaceDescriptorAsyncWithHttpInfo(RalvoBexRaceDescriptor raceDescriptor);
        /// <summary>
        /// The async update keeps the id, body, optional ifMatch order of PutRaceDescriptor.
        /// </summary>
        Task                                                    PutRaceDescriptorAsync(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        Task<ApiResponse<object>>                               PutRaceDescriptorAsyncWithHttpInfo(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
    }
}
