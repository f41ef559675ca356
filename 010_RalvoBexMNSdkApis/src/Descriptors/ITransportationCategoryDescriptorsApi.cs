/*
 * Declares the client contract for transportation category entries as seven operations: delete one
 * by id, list deletions, list entries, get one by id, list key changes, create, and replace. Each
 * operation comes in four forms. The plain form returns the payload or nothing, the WithHttpInfo
 * form wraps the same payload in ApiResponse, and the Async and AsyncWithHttpInfo forms return
 * those results inside a Task. The contract holds no state and fixes no call order. The list
 * operations share one paging and change-window parameter set, and only the single-entry
 * operations take a string id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that contract's members as well as the
    /// 28 declared here.
    /// </summary>
    public interface ITransportationCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string here, while the list filter on GetTransportationCategoryDescriptors
        /// is an int?, so the two identifiers are not interchangeable by type. ifMatch is optional
        /// and defaults to null.
        /// </summary>
        void DeleteTransportationCategoryDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the void overload. The object type argument means the
        /// wrapped response carries no typed entry.
        /// </summary>
        ApiResponse<object> DeleteTransportationCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are optional. For int?, long? and bool?, the default literal yields
        /// null rather than 0 or false, so a bare call passes offset = null, limit = null and
        /// totalCount = null, leaving every filter unset.
        /// </summary>
        List<TrackedChangesMnTransportationCategoryDescriptorDelete> DeletesTransportationCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnTransportationCategoryDescriptorDelete>> DeletesTransportationCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same paging and change-window arguments as the deletion and key-change lists,
        /// plus a transportationCategoryDescriptorId filter placed before snapshotIdentifier. A
        /// positional caller therefore passes seven arguments to reach snapshotIdentifier here, but
        /// six in the other two lists.
        /// </summary>
        List<MnTransportationCategoryDescriptor> GetTransportationCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? transportationCategoryDescriptorId = default, string snapshotIdentifier = null);

        ApiResponse<List<MnTransportationCategoryDescriptor>> GetTransportationCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? transportationCategoryDescriptorId = default, string snapshotIdentifier = null);

        /// <summary>
        /// Unlike the delete and put calls, this read takes ifNoneMatch rather than ifMatch. It is
        /// the only single-entry operation that also accepts snapshotIdentifier.
        /// </summary>
        MnTransportationCategoryDescriptor GetTransportationCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<MnTransportationCategoryDescriptor> GetTransportationCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesMnTransportationCategoryDescriptorKeyChange> KeyChangesTransportationCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnTransportationCategoryDescriptorKeyChange>> KeyChangesTransportationCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the entry body, with no id and no ifMatch, and its void signature
        /// hands nothing back to the caller.
        /// </summary>
        void PostTransportationCategoryDescriptor(MnTransportationCategoryDescriptor transportationCategoryDescriptor);

        ApiResponse<object> PostTransportationCategoryDescriptorWithHttpInfo(MnTransportationCategoryDescriptor transportationCategoryDescriptor);

        /// <summary>
        /// The string id comes before the body, and ifMatch is last and is the only optional
        /// argument.
        /// </summary>
        void PutTransportationCategoryDescriptor(string id, MnTransportationCategoryDescriptor transportationCategoryDescriptor, string ifMatch = null);

        ApiResponse<object> PutTransportationCategoryDescriptorWithHttpInfo(string id, MnTransportationCategoryDescriptor transportationCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous members mirror the synchronous ones one for one, with the same
        /// parameter lists and defaults. The suffix order is Async then WithHttpInfo, so
        /// DeleteTransportationCategoryDescriptorByIdAsyncWithHttpInfo pairs with
        /// DeleteTransportationCategoryDescriptorByIdWithHttpInfo.
        /// </summary>
        Task DeleteTransportationCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteTransportationCategoryDescriptorByIdAsyncWithHttpInfo(string id,
            string ifMatch = null);

        Task<List<TrackedChangesMnTransportationCategoryDescriptorDelete>> DeletesTransportationCategoryDescriptorsAsync(
            int? offset = default, int? limit = default, long? minChangeVersion = default,
            long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesMnTransportationCategoryDescriptorDelete>>> DeletesTransportationCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default,
            long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default,
            string snapshotIdentifier = null);

        /// <summary>
        /// Same seven optional arguments as the synchronous list call, in the same order, so named
        /// arguments carry over unchanged when switching to the awaited form.
        /// </summary>
        Task<List<MnTransportationCategoryDescriptor>> GetTransportationCategoryDescriptorsAsync(int? offset = default,
            int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default,
            bool? totalCount = default, int? transportationCategoryDescriptorId = default,
            string snapshotIdentifier = null);

        Task<ApiResponse<List<MnTransportationCategoryDescriptor>>> GetTransportationCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default,
            long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default,
            int? transportationCategoryDescriptorId = default, string snapshotIdentifier = null);

        Task<MnTransportationCategoryDescriptor> GetTransportationCategoryDescriptorsByIdAsync(string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<MnTransportationCategoryDescriptor>> GetTransportationCategoryDescriptorsByIdAsyncWithHttpInfo(string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesMnTransportationCategoryDescriptorKeyChange>> KeyChangesTransportationCategoryDescriptorsAsync(
            int? offset = default, int? limit = default, long? minChangeVersion = default,
            long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesMnTransportationCategoryDescriptorKeyChange>>> KeyChangesTransportationCategoryDescriptorsAsyncWithHttpInfo(int? offset = default,
            int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default,
            bool? totalCount = default, string snapshotIdentifier = null);

        Task PostTransportationCategoryDescriptorAsync(MnTransportationCategoryDescriptor transportationCategoryDescriptor);

        Task<ApiResponse<object>> PostTransportationCategoryDescriptorAsyncWithHttpInfo(
            MnTransportationCategoryDescriptor transportationCategoryDescriptor);

        Task PutTransportationCategoryDescriptorAsync(string id,
            MnTransportationCategoryDescriptor transportationCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Last member of the contract. Awaiting it yields ApiResponse&lt;object&gt;, which holds
        /// response details but no typed entry.
        /// </summary>
        Task<ApiResponse<object>> PutTransportationCategoryDescriptorAsyncWithHttpInfo(string id,
            MnTransportationCategoryDescriptor transportationCategoryDescriptor, string ifMatch = null);
    }
}
