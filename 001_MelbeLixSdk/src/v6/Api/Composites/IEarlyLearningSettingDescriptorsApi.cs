/*
 * Declares the operations on one descriptor resource, each in four shapes: blocking and
 * Task-returning, and each of those either plain or wrapped in ApiResponse. The 14 blocking
 * members come first and are mirrored in the same order by 14 async members. Reads fall into three
 * list kinds, which are current records, tracked deletions and key changes, plus a fetch of a
 * single record by string id. Writes are create, replace and delete. The list kinds share the
 * parameters offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier,
 * in that order.
 */
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extending IApiAccessor makes its members part of this contract too, so an implementing class
    /// must provide them.
    /// </summary>
    public interface IEarlyLearningSettingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so an outcome can only surface as an exception or through the WithHttpInfo
        /// variant's return value. Both id and the optional ifMatch are strings.
        /// </summary>
        void DeleteEarlyLearningSettingDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because there is no typed payload to carry.
        /// </summary>
        ApiResponse<object> DeleteEarlyLearningSettingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// All six parameters default to null, so calling with no arguments leaves every filter and
        /// paging value unset. totalCount is a bool? rather than a count; it is a flag the caller
        /// passes in.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeEarlyLearningSettingDescriptorDelete> DeletesEarlyLearningSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same parameters as the plain form, but the list is wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeEarlyLearningSettingDescriptorDelete>> DeletesEarlyLearningSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Inserts an int? earlyLearningSettingDescriptorId filter between totalCount and
        /// snapshotIdentifier. This is the only one of the three list kinds with a record filter,
        /// so a positional call that works on the deletion list would shift by one slot here.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyLearningSettingDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyLearningSettingDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Looks up a single record by string id. It accepts ifNoneMatch rather than the ifMatch
        /// used by the write operations, and snapshotIdentifier is optional as on the lists.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor GetEarlyLearningSettingDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same parameter order as the deletion list. The element type is the key-change entry, and
        /// no record filter is offered.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeEarlyLearningSettingDescriptorKeyChange> KeyChangesEarlyLearningSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeEarlyLearningSettingDescriptorKeyChange>> KeyChangesEarlyLearningSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation takes only the body object. An id cannot be passed, so any identity must come
        /// from the body or from elsewhere in the implementation.
        /// </summary>
        void PostEarlyLearningSettingDescriptor(MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);

        ApiResponse<object> PostEarlyLearningSettingDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);

        /// <summary>
        /// Replacement puts the string id first, then the body, then the optional ifMatch,
        /// mirroring the delete operation's id/ifMatch pair around the body.
        /// </summary>
        void PutEarlyLearningSettingDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);

        ApiResponse<object> PutEarlyLearningSettingDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);

        /// <summary>
        /// The async half starts here. Each member returns Task or Task&lt;T&gt; over the same
        /// result type as its blocking twin, with the same parameters and defaults.
        /// </summary>
        Task DeleteEarlyLearningSettingDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteEarlyLearningSettingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeEarlyLearningSettingDescriptorDelete>> DeletesEarlyLearningSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeEarlyLearningSettingDescriptorDelete>>> DeletesEarlyLearningSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Like its blocking twin, this carries the earlyLearningSettingDescriptorId filter in
        /// sixth position.
        /// </summary>
        Task<List<MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyLearningSettingDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor>>> GetEarlyLearningSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyLearningSettingDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The async single-record fetch. It keeps the string id and the optional ifNoneMatch and
        /// snapshotIdentifier in the same order as the blocking form.
        /// </summary>
        Task<MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeEarlyLearningSettingDescriptorKeyChange>> KeyChangesEarlyLearningSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeEarlyLearningSettingDescriptorKeyChange>>> KeyChangesEarlyLearningSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns a bare Task with no result, so completion is the only signal unless the
        /// WithHttpInfo form is used.
        /// </summary>
        Task PostEarlyLearningSettingDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);

        Task<ApiResponse<object>> PostEarlyLearningSettingDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);

        /// <summary>
        /// Parameter order is id, body, ifMatch, as in the blocking replace.
        /// </summary>
        Task PutEarlyLearningSettingDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutEarlyLearningSettingDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
    }
}
