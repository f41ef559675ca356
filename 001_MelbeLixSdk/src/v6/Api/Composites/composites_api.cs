/*
 * Declares three client-side contracts of the same shape, each for one descriptor resource and
 * each with seven operations: delete one by string id, list deletions, list records, get one by
 * string id, list key changes, create, and replace. Every operation comes in four forms: a plain
 * synchronous call, a synchronous WithHttpInfo call whose result wraps the plain return type in
 * ApiResponse<T>, and an awaitable Task form of each. Operations that return nothing pair with
 * ApiResponse<Object>. Every optional argument defaults to null. Only signatures are declared
 * here; request building, sending and decoding belong to the implementing classes.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for the migrant education program service descriptor resource. Because it extends
    /// IApiAccessor, an implementer also owes that interface's members. It lists 28 methods, seven
    /// operations in four forms each, and an implementing class must supply every one. A signature
    /// change here therefore has to be made in all four forms and in each implementer at the same
    /// time, or the build fails.
    /// </summary>
    public interface IMigrantEducationProgramServiceDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller who needs the response object must use the WithHttpInfo
        /// partner below, which takes the same two arguments. ifMatch is optional and null by
        /// default, while id has no default and must always be passed.
        /// </summary>
        void DeleteMigrantEducationProgramServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Pairs with the void delete above. Because there is no typed body to return, the
        /// wrapper's type argument is Object, the same pattern used by the Post and Put partners.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteMigrantEducationProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deleted records as TrackedChanges...Delete items. It takes the same paging and
        /// change-version window as the record list below but has no numeric id filter. All six
        /// arguments are nullable with null defaults, so the type can tell "not supplied" apart
        /// from 0 or false. How null is treated is left to the implementation.
        /// </summary>
        List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete> DeletesMigrantEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete>> DeletesMigrantEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only list method with an extra filter, migrantEducationProgramServiceDescriptorId.
        /// That filter is typed int?, while the by-id methods take a string id, so the two
        /// identifiers are not interchangeable at the type level. offset and limit are int?, while
        /// the change-version bounds are long?.
        /// </summary>
        List<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The defaults declared on this interface are the ones the compiler fills in when a call
        /// goes through the interface type. If an implementing class declares different defaults,
        /// calls made through the interface still send null.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both ifNoneMatch and snapshotIdentifier are optional. The method returns the bare model,
        /// so the WithHttpInfo partner is the one to call when the surrounding response wrapper is
        /// needed.
        /// </summary>
        RalvoBexMigrantEducationProgramServiceDescriptor GetMigrantEducationProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list as the deletions feed above and differs only in its element
        /// type, TrackedChanges...KeyChange. A caller reading both feeds can therefore pass one set
        /// of arguments to each.
        /// </summary>
        List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange> KeyChangesMigrantEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange>> KeyChangesMigrantEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model. It has no id and no ifMatch, unlike Put, which takes the
        /// string id separately from the body.
        /// </summary>
        void PostMigrantEducationProgramServiceDescriptor(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostMigrantEducationProgramServiceDescriptorWithHttpInfo(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        /// <summary>
        /// Parameters come in the order id, body, then optional ifMatch. Both id and ifMatch are
        /// strings, so a positional call that swaps them still compiles. Passing ifMatch by name
        /// avoids that mix-up.
        /// </summary>
        void PutMigrantEducationProgramServiceDescriptor(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutMigrantEducationProgramServiceDescriptorWithHttpInfo(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// The awaitable forms start here and repeat the synchronous list in the same order with
        /// identical parameters. A void operation becomes a non-generic Task, and any other return
        /// type T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteMigrantEducationProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// In member names the Async suffix comes before WithHttpInfo. As a result, this returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;, the awaitable twin of the synchronous delete
        /// WithHttpInfo call.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteMigrantEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete>> DeletesMigrantEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete>>> DeletesMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the seven arguments of the synchronous record list, including the int? id
        /// filter. The awaitable form adds no parameter of its own.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>>> GetMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaitable counterpart of the single-record fetch. Awaiting it yields the bare model,
        /// just as the synchronous call returns it.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange>> KeyChangesMigrantEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange>>> KeyChangesMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Completes with no value, like its synchronous twin. Awaiting the Task is the only result
        /// a caller gets, unless it uses the WithHttpInfo form on the next line.
        /// </summary>
        System.Threading.Tasks.Task PostMigrantEducationProgramServiceDescriptorAsync(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        /// <summary>
        /// Keeps the same id, body, optional ifMatch order as the synchronous replace. The same
        /// caution about swapping the two string arguments applies.
        /// </summary>
        System.Threading.Tasks.Task PutMigrantEducationProgramServiceDescriptorAsync(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
    }

    /// <summary>
    /// Second resource contract, for modality time type descriptors. It declares the same 28
    /// members in the same order as the first contract. Only the member names, the model types and
    /// the list filter name differ. The three contracts keep the same shape only as long as edits
    /// are repeated across all of them.
    /// </summary>
    public interface IModalityTimeTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Same delete shape as in the first contract: a required string id and an optional
        /// ifMatch, with no return value.
        /// </summary>
        void DeleteModalityTimeTypeDescriptorById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteModalityTimeTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions feed for this resource uses
        /// TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete as its element
        /// type. Its six optional arguments match the other deletions feeds exactly.
        /// </summary>
        List<TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete> DeletesModalityTimeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete>> DeletesModalityTimeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list filter here is modalityTimeTypeDescriptorId, again an int? beside the string id
        /// used by the by-id methods. It sits between totalCount and snapshotIdentifier, so
        /// positional callers must keep that slot in mind.
        /// </summary>
        List<RalvoBexXLearningModalityModalityTimeTypeDescriptor> GetModalityTimeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexXLearningModalityModalityTimeTypeDescriptor>> GetModalityTimeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexXLearningModalityModalityTimeTypeDescriptor. The optional
        /// ifNoneMatch and snapshotIdentifier arguments mirror those of the first contract.
        /// </summary>
        RalvoBexXLearningModalityModalityTimeTypeDescriptor GetModalityTimeTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexXLearningModalityModalityTimeTypeDescriptor> GetModalityTimeTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-change feed keeps the same six-argument window as this resource's deletions
        /// feed. Only the element type differs.
        /// </summary>
        List<TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange> KeyChangesModalityTimeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange>> KeyChangesModalityTimeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The create operation takes only the model. The model type here is
        /// RalvoBexXLearningModalityModalityTimeTypeDescriptor, the same type that the get and
        /// replace methods of this contract use.
        /// </summary>
        void PostModalityTimeTypeDescriptor(RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostModalityTimeTypeDescriptorWithHttpInfo(RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        /// <summary>
        /// Replace takes the string id separately from the body, with ifMatch last and optional.
        /// </summary>
        void PutModalityTimeTypeDescriptor(string id, RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutModalityTimeTypeDescriptorWithHttpInfo(string id, RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The awaitable block for this resource begins here. It follows the same order and pairing
        /// rules as the first contract's awaitable block.
        /// </summary>
        System.Threading.Tasks.Task DeleteModalityTimeTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteModalityTimeTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete>> DeletesModalityTimeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete>>> DeletesModalityTimeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaitable record list keeps the int? modalityTimeTypeDescriptorId filter in the same
        /// position as the synchronous list.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexXLearningModalityModalityTimeTypeDescriptor>> GetModalityTimeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexXLearningModalityModalityTimeTypeDescriptor>>> GetModalityTimeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexXLearningModalityModalityTimeTypeDescriptor> GetModalityTimeTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexXLearningModalityModalityTimeTypeDescriptor>> GetModalityTimeTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the key-change list directly. The next line's form returns that
        /// list inside ApiResponse instead.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange>> KeyChangesModalityTimeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange>>> KeyChangesModalityTimeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostModalityTimeTypeDescriptorAsync(RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostModalityTimeTypeDescriptorAsyncWithHttpInfo(RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        /// <summary>
        /// Awaitable replace. It completes with no value, and the wrapper form on the next line
        /// returns Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutModalityTimeTypeDescriptorAsync(string id, RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutModalityTimeTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
    }

    /// <summary>
    /// Third resource contract, for modality type descriptors. Its 28 members line up one to one
    /// with the other two contracts. The model types, the tracked-change element types and the list
    /// filter name are the only differences.
    /// </summary>
    public interface IModalityTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Delete by string id for this resource, with an optional ifMatch and no return value.
        /// </summary>
        void DeleteModalityTypeDescriptorById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteModalityTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions feed for this resource returns
        /// TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete items. It takes the
        /// same six nullable arguments as the other feeds.
        /// </summary>
        List<TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete> DeletesModalityTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete>> DeletesModalityTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The extra list filter here is modalityTypeDescriptorId, typed int?. The by-id methods
        /// below still take a string id.
        /// </summary>
        List<RalvoBexXLearningModalityModalityTypeDescriptor> GetModalityTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexXLearningModalityModalityTypeDescriptor>> GetModalityTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-record fetch returns a RalvoBexXLearningModalityModalityTypeDescriptor. Both
        /// header-style arguments are optional.
        /// </summary>
        RalvoBexXLearningModalityModalityTypeDescriptor GetModalityTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexXLearningModalityModalityTypeDescriptor> GetModalityTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-change feed here takes the same six-argument window as this resource's deletions
        /// feed.
        /// </summary>
        List<TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange> KeyChangesModalityTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange>> KeyChangesModalityTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The create operation for this resource has no id or ifMatch parameter.
        /// </summary>
        void PostModalityTypeDescriptor(RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostModalityTypeDescriptorWithHttpInfo(RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        /// <summary>
        /// Replace again takes id, then body, then optional ifMatch. The two string parameters can
        /// still be swapped by position without a compile error.
        /// </summary>
        void PutModalityTypeDescriptor(string id, RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutModalityTypeDescriptorWithHttpInfo(string id, RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The awaitable block for the third resource begins here, with the same order and the same
        /// Task mapping as the two blocks above.
        /// </summary>
        System.Threading.Tasks.Task DeleteModalityTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteModalityTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete>> DeletesModalityTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete>>> DeletesModalityTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaitable record list keeps the int? modalityTypeDescriptorId filter in the sixth
        /// position, matching the synchronous signature.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexXLearningModalityModalityTypeDescriptor>> GetModalityTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexXLearningModalityModalityTypeDescriptor>>> GetModalityTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaitable single fetch. Awaiting it yields the bare model, and the next line's form
        /// wraps the model in ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexXLearningModalityModalityTypeDescriptor> GetModalityTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexXLearningModalityModalityTypeDescriptor>> GetModalityTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange>> KeyChangesModalityTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange>>> KeyChangesModalityTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaitable create. It completes with no value, like its synchronous twin.
        /// </summary>
        System.Threading.Tasks.Task PostModalityTypeDescriptorAsync(RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostModalityTypeDescriptorAsyncWithHttpInfo(RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        /// <summary>
        /// Awaitable replace. It keeps the id, body, ifMatch order of the synchronous method.
        /// </summary>
        System.Threading.Tasks.Task PutModalityTypeDescriptorAsync(string id, RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The last member of the third contract. Like every WithHttpInfo form here, it takes
        /// exactly the same arguments as its plain partner on the line above.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutModalityTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
    }
}
