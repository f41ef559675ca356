/*
 * Declares the client-side contract for credit category descriptor resources: listing, fetching
 * one by id, creating, replacing, deleting, and reading feeds of deletions and key changes. Each
 * operation comes in four forms: synchronous bare result, synchronous WithHttpInfo returning
 * ApiResponse, and Task-returning asynchronous versions of both. No state is held between calls,
 * so every call must carry its own paging, change-version and snapshot values. The layout matches
 * the other descriptor interfaces alongside it, with only the descriptor type and the list filter
 * name changing.
 */
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Implementers must provide all 28 members listed here in addition to those of IApiAccessor.
    /// Each synchronous member has an asynchronous partner with the same parameters, so the two
    /// halves should change together.
    /// </summary>
    public interface ICreditCategoryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Removes one credit category descriptor by string id. The optional ifMatch is null when
        /// omitted, and the void form returns nothing to inspect.
        /// </summary>
        void DeleteCreditCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because a delete carries no descriptor payload;
        /// otherwise it takes the same arguments as the void delete.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteCreditCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Reads deletion records for this descriptor type. Every filter argument is a nullable
        /// value defaulting to null, including totalCount, which is null rather than false when not
        /// given.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditCategoryDescriptorDelete> DeletesCreditCategoryDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditCategoryDescriptorDelete>> DeletesCreditCategoryDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Adds a creditCategoryDescriptorId filter of type int? after the shared paging and
        /// version arguments. It differs from the string id used by the single-item calls, so
        /// values moving between the two need converting.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> creditCategoryDescriptorId = default, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> creditCategoryDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one descriptor rather than a list. ifNoneMatch and snapshotIdentifier are both
        /// optional.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor GetCreditCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its full argument list with the deletes feed and returns KeyChange records in
        /// place of Delete records.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange> KeyChangesCreditCategoryDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange>> KeyChangesCreditCategoryDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Creation needs only the descriptor body; there is no id or ifMatch parameter here.
        /// </summary>
        void PostCreditCategoryDescriptor(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<object> PostCreditCategoryDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        /// <summary>
        /// Replace takes the id and the body as independent parameters, followed by an optional
        /// ifMatch.
        /// </summary>
        void PutCreditCategoryDescriptor(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> PutCreditCategoryDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous half begins here in the same order as the synchronous half. Operations
        /// without a result return a plain Task, and the others return Task&lt;T&gt; of the
        /// matching type.
        /// </summary>
        System.Threading.Tasks.Task DeleteCreditCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteCreditCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditCategoryDescriptorDelete>> DeletesCreditCategoryDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditCategoryDescriptorDelete>>> DeletesCreditCategoryDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the int? creditCategoryDescriptorId filter in the same position as the synchronous
        /// list call, so positional arguments line up between the two.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> creditCategoryDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor>>> GetCreditCategoryDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> creditCategoryDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six optional arguments as its synchronous counterpart, delivered as a Task of the
        /// KeyChange list.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange>> KeyChangesCreditCategoryDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange>>> KeyChangesCreditCategoryDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCreditCategoryDescriptorAsync(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostCreditCategoryDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        /// <summary>
        /// Asynchronous replace with the same id, body, ifMatch order as its synchronous form,
        /// returning a result-less Task.
        /// </summary>
        System.Threading.Tasks.Task PutCreditCategoryDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutCreditCategoryDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
    }
}
