/*
 * Declares the operations a client type must provide for limited English proficiency descriptors.
 * It covers deleting by id, listing tracked deletes, listing descriptors, fetching one by id,
 * listing key changes, creating and replacing. Each operation is declared four times: synchronous
 * or asynchronous, and with or without an ApiResponse<T> wrapper around the result. All filters
 * and conditional strings are optional and null by default, and since the interface extends
 * IApiAccessor, implementers take on that contract too.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILimitedEnglishProficiencyDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// The id is required and comes first, and ifMatch is the only optional input. A null
        /// ifMatch means the caller supplied none.
        /// </summary>
        void DeleteLimitedEnglishProficiencyDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Wraps the result of the same delete in ApiResponse&lt;object&gt;, since the plain form
        /// yields no value of its own.
        /// </summary>
        ApiResponse<object> DeleteLimitedEnglishProficiencyDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The element type TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete differs
        /// from the descriptor model returned by the Get list. Results of this call and of the
        /// key-change call cannot be stored in the same typed list as descriptors.
        /// </summary>
        List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete> DeletesLimitedEnglishProficiencyDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete>> DeletesLimitedEnglishProficiencyDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The seventh parameter, limitedEnglishProficiencyDescriptorId, is an int? filter that the
        /// Deletes and KeyChanges lists lack. It sits just before snapshotIdentifier, so positional
        /// callers must supply it or skip it explicitly.
        /// </summary>
        List<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?  limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// After the required string id come two optional strings, ifNoneMatch and then
        /// snapshotIdentifier. Passing only a snapshot therefore needs either a named argument or
        /// an explicit null for ifNoneMatch.
        /// </summary>
        RalvoBexLimitedEnglishProficiencyDescriptor GetLimitedEnglishProficiencyDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// This call has the same six optional filters as the Deletes list. It differs only in its
        /// element type, TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange> KeyChangesLimitedEnglishProficiencyDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange>> KeyChangesLimitedEnglishProficiencyDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns void and takes no id, so the only input that distinguishes one create from
        /// another is the model passed in.
        /// </summary>
        void PostLimitedEnglishProficiencyDescriptor(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);

        ApiResponse<object> PostLimitedEnglishProficiencyDescriptorWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);

        /// <summary>
        /// The string id and the model are both required, and ifMatch follows them as the sole
        /// optional argument.
        /// </summary>
        void PutLimitedEnglishProficiencyDescriptor(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);

        ApiResponse<object> PutLimitedEnglishProficiencyDescriptorWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Asynchronous members append Async to the synchronous name, and WithHttpInfo comes after
        /// Async in the wrapped variants.
        /// </summary>
        Task DeleteLimitedEnglishProficiencyDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteLimitedEnglishProficiencyDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete>> DeletesLimitedEnglishProficiencyDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The result nests three generic levels, a Task of an ApiResponse of a List. Awaiting it
        /// yields the wrapper, and the list lies inside that wrapper.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete>>> DeletesLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>>> GetLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?  limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same three parameters and defaults as the synchronous lookup, returning the single
        /// descriptor model when awaited.
        /// </summary>
        Task<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange>> KeyChangesLimitedEnglishProficiencyDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange>>> KeyChangesLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostLimitedEnglishProficiencyDescriptorAsync(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);

        Task<ApiResponse<object>> PostLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);

        /// <summary>
        /// Mirrors the synchronous Put exactly, returning a plain Task that carries no value.
        /// </summary>
        Task PutLimitedEnglishProficiencyDescriptorAsync(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
