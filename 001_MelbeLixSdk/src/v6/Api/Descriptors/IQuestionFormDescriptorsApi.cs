/*
 * Defines the question form descriptor client as seven operations, each in four forms: plain sync,
 * sync returning ApiResponse of the result, and async versions of both returning Task. Reads cover
 * a single item by string id, a filtered list, and two change-tracking lists for deletions and key
 * changes. Writes are a create, an update by id and a delete by id. All query arguments except id
 * are optional and nullable, with null as the default.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor. The 28 members here form seven operation groups
    /// of four, and this grouping is the pattern for any operation added later.
    /// </summary>
    public interface IQuestionFormDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Void result. The WithHttpInfo twin returns ApiResponse&lt;object&gt;, which carries no
        /// typed descriptor. ifMatch is an optional string that defaults to null.
        /// </summary>
        void                                                             DeleteQuestionFormDescriptorById(string id, string ifMatch = null);
        ApiResponse<object>                                              DeleteQuestionFormDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deleted and key-changed entries come back as their own TrackedChanges types, not as
        /// RalvoBexQuestionFormDescriptor. These queries accept no questionFormDescriptorId filter.
        /// </summary>
        List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>             DeletesQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The summary above is XML documentation and attaches only to the plain
        /// DeletesQuestionFormDescriptors, so it is not shown for this ApiResponse-wrapped form or
        /// for the async forms further down.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the tracked-change queries, this list takes questionFormDescriptorId (int?) as
        /// its sixth argument, which pushes snapshotIdentifier to seventh. A positional call
        /// passing only a snapshot needs six nulls before it, as in
        /// GetQuestionFormDescriptors(null, null, null, null, null, null, "s").
        /// </summary>
        List<RalvoBexQuestionFormDescriptor>                                 GetQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexQuestionFormDescriptor>>                    GetQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up a single item by a string id, not by the int? used as the list filter. The
        /// return type is the descriptor itself rather than a list.
        /// </summary>
        RalvoBexQuestionFormDescriptor                                       GetQuestionFormDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexQuestionFormDescriptor>                          GetQuestionFormDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its parameter list, including order, with DeletesQuestionFormDescriptors. Only
        /// the element type differs: TrackedChangesRalvoBexQuestionFormDescriptorKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>          KeyChangesQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>> KeyChangesQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only input is the body, so there is no id and no ifMatch. The result is void, or
        /// ApiResponse&lt;object&gt; in the WithHttpInfo form.
        /// </summary>
        void                                                             PostQuestionFormDescriptor(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        ApiResponse<object>                                              PostQuestionFormDescriptorWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        /// <summary>
        /// id comes first, then the body, then an optional ifMatch. id and ifMatch are both
        /// strings, so swapped arguments would still compile.
        /// </summary>
        void                                                             PutQuestionFormDescriptor(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        ApiResponse<object>                                              PutQuestionFormDescriptorWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each async member mirrors a sync member above in the same order and with
        /// the same parameters. Void becomes Task and T becomes Task&lt;T&gt;.
        /// </summary>
        Task                                                             DeleteQuestionFormDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>>                                        DeleteQuestionFormDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>>> DeletesQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexQuestionFormDescriptor>>                           GetQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexQuestionFormDescriptor>>>              GetQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexQuestionFormDescriptor>                                 GetQuestionFormDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexQuestionFormDescriptor>>                    GetQuestionFormDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>>    KeyChangesQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>>> KeyChangesQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task                                                             PostQuestionFormDescriptorAsync(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        Task<ApiResponse<object>>                                        PostQuestionFormDescriptorAsyncWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        /// <summary>
        /// Async update follows the same order as PutQuestionFormDescriptor: string id, then body,
        /// then an optional ifMatch.
        /// </summary>
        Task                                                             PutQuestionFormDescriptorAsync(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        Task<ApiResponse<object>>                                        PutQuestionFormDescriptorAsyncWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
    }
}
