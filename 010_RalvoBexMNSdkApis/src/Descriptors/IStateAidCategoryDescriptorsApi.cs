/*
 * Declares the client contract for state aid category descriptor records. It supports
 * single-record delete, read, create and replace, plus listings of records, deletions and key
 * changes that share one set of optional filters. Each operation exists as a plain call and a
 * WithHttpInfo call that wraps the result in ApiResponse, then again as async members returning
 * Task with unchanged parameters. Optional parameters all default to null.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Any implementation must satisfy IApiAccessor in addition to the 28 members below.
    /// </summary>
    public interface IStateAidCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, and ifMatch may be omitted, in which case it is null. The call has
        /// no return value.
        /// </summary>
        void DeleteStateAidCategoryDescriptorById(string id, string ifMatch = default(string));

        /// <summary>
        /// Mirrors the plain delete but returns ApiResponse of object, since there is no model in
        /// the result.
        /// </summary>
        ApiResponse<object> DeleteStateAidCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// Returns TrackedChanges delete entries rather than descriptors. It takes offset and limit
        /// as int?, the change-version bounds as long?, totalCount as bool? and snapshotIdentifier
        /// as string.
        /// </summary>
        List<TrackedChangesMnStateAidCategoryDescriptorDelete> DeletesStateAidCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesMnStateAidCategoryDescriptorDelete>> DeletesStateAidCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Takes the same parameters as the deletes listing plus an int?
        /// stateAidCategoryDescriptorId filter, which sits before snapshotIdentifier. Positional
        /// callers must account for that extra argument.
        /// </summary>
        List<MnStateAidCategoryDescriptor> GetStateAidCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? stateAidCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));

        ApiResponse<List<MnStateAidCategoryDescriptor>> GetStateAidCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? stateAidCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Uses the optional ifNoneMatch where delete and put use ifMatch, and returns one model.
        /// </summary>
        MnStateAidCategoryDescriptor GetStateAidCategoryDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        ApiResponse<MnStateAidCategoryDescriptor> GetStateAidCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Identical parameters to DeletesStateAidCategoryDescriptors; the returned list holds
        /// key-change entries instead.
        /// </summary>
        List<TrackedChangesMnStateAidCategoryDescriptorKeyChange> KeyChangesStateAidCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesMnStateAidCategoryDescriptorKeyChange>> KeyChangesStateAidCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Accepts only the model, without the id or ifMatch that the put requires.
        /// </summary>
        void PostStateAidCategoryDescriptor(MnStateAidCategoryDescriptor stateAidCategoryDescriptor);

        ApiResponse<object> PostStateAidCategoryDescriptorWithHttpInfo(MnStateAidCategoryDescriptor stateAidCategoryDescriptor);

        /// <summary>
        /// Requires the string id and the model. ifMatch defaults to null when omitted.
        /// </summary>
        void PutStateAidCategoryDescriptor(string id, MnStateAidCategoryDescriptor stateAidCategoryDescriptor, string ifMatch = default(string));

        ApiResponse<object> PutStateAidCategoryDescriptorWithHttpInfo(string id, MnStateAidCategoryDescriptor stateAidCategoryDescriptor, string ifMatch = default(string));
        /// <summary>
        /// The async members repeat the synchronous ones in the same order. Task replaces void, and
        /// Task of T replaces T.
        /// </summary>
        Task DeleteStateAidCategoryDescriptorByIdAsync(string id, string ifMatch = default(string));

        Task<ApiResponse<object>> DeleteStateAidCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// Awaiting this yields the same TrackedChanges delete list as the synchronous call, from
        /// the same parameters.
        /// </summary>
        Task<List<TrackedChangesMnStateAidCategoryDescriptorDelete>> DeletesStateAidCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        Task<ApiResponse<List<TrackedChangesMnStateAidCategoryDescriptorDelete>>> DeletesStateAidCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Keeps the int? descriptor-id filter in the same place as in the synchronous listing.
        /// </summary>
        Task<List<MnStateAidCategoryDescriptor>> GetStateAidCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? stateAidCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));

        Task<ApiResponse<List<MnStateAidCategoryDescriptor>>> GetStateAidCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? stateAidCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Returns a Task of a single model. ifNoneMatch and snapshotIdentifier remain optional.
        /// </summary>
        Task<MnStateAidCategoryDescriptor> GetStateAidCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        Task<ApiResponse<MnStateAidCategoryDescriptor>> GetStateAidCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Shares its parameters with the async deletes listing and differs only in element type.
        /// </summary>
        Task<List<TrackedChangesMnStateAidCategoryDescriptorKeyChange>> KeyChangesStateAidCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        Task<ApiResponse<List<TrackedChangesMnStateAidCategoryDescriptorKeyChange>>> KeyChangesStateAidCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Takes just the model. The returned Task carries no value.
        /// </summary>
        Task PostStateAidCategoryDescriptorAsync(MnStateAidCategoryDescriptor stateAidCategoryDescriptor);

        Task<ApiResponse<object>> PostStateAidCategoryDescriptorAsyncWithHttpInfo(MnStateAidCategoryDescriptor stateAidCategoryDescriptor);

        /// <summary>
        /// Same parameters and default as PutStateAidCategoryDescriptor. A signature change here
        /// needs matching changes in the other three put forms.
        /// </summary>
        Task PutStateAidCategoryDescriptorAsync(string id, MnStateAidCategoryDescriptor stateAidCategoryDescriptor, string ifMatch = default(string));

        Task<ApiResponse<object>> PutStateAidCategoryDescriptorAsyncWithHttpInfo(string id, MnStateAidCategoryDescriptor stateAidCategoryDescriptor, string ifMatch = default(string));
    }
}
