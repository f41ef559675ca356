/*
 * Declares the client contract for standard addressed descriptor records. It covers deleting,
 * reading, creating and replacing single records, and listing records, deletions and key changes
 * through a shared set of filter parameters. Each operation appears four times: a plain call, a
 * WithHttpInfo call that wraps the same payload in ApiResponse, and Task-returning async forms of
 * both. The async members repeat the synchronous parameter lists and defaults exactly, so callers
 * can switch forms without changing arguments. Every optional parameter defaults to null, so
 * leaving one out passes null to the implementation.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that contract as well as the 28 members
    /// declared here.
    /// </summary>
    public interface IStandardAddressedDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string here, while the list filter below is an int?. ifMatch is optional and
        /// defaults to null. Nothing is returned, so a caller who needs the response details uses
        /// the WithHttpInfo form.
        /// </summary>
        void DeleteStandardAddressedDescriptorById(string id, string ifMatch = default(string));

        /// <summary>
        /// Takes the same inputs as the plain delete. With no record to hand back, the ApiResponse
        /// payload type is object.
        /// </summary>
        ApiResponse<object> DeleteStandardAddressedDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// Returns TrackedChanges delete records rather than descriptors. It takes the same six
        /// optional parameters as the key-change listing and, unlike
        /// GetStandardAddressedDescriptors, has no descriptor-id filter.
        /// </summary>
        List<TrackedChangesMnStandardAddressedDescriptorDelete> DeletesStandardAddressedDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesMnStandardAddressedDescriptorDelete>> DeletesStandardAddressedDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// offset and limit are int?, while the two change-version bounds are long?. The extra
        /// standardAddressedDescriptorId filter is an int?, unlike the string id taken by the ById,
        /// Put and Delete members.
        /// </summary>
        List<MnStandardAddressedDescriptor> GetStandardAddressedDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? standardAddressedDescriptorId = default(int?), string snapshotIdentifier = default(string));

        ApiResponse<List<MnStandardAddressedDescriptor>> GetStandardAddressedDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? standardAddressedDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by delete and put. It also accepts the
        /// same optional snapshotIdentifier as the listing calls.
        /// </summary>
        MnStandardAddressedDescriptor GetStandardAddressedDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        ApiResponse<MnStandardAddressedDescriptor> GetStandardAddressedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// The parameter list matches DeletesStandardAddressedDescriptors one for one; only the
        /// element type of the returned list differs.
        /// </summary>
        List<TrackedChangesMnStandardAddressedDescriptorKeyChange> KeyChangesStandardAddressedDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesMnStandardAddressedDescriptorKeyChange>> KeyChangesStandardAddressedDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Takes only the model, with no separate id or ifMatch argument, unlike
        /// PutStandardAddressedDescriptor.
        /// </summary>
        void PostStandardAddressedDescriptor(MnStandardAddressedDescriptor standardAddressedDescriptor);

        ApiResponse<object> PostStandardAddressedDescriptorWithHttpInfo(MnStandardAddressedDescriptor standardAddressedDescriptor);

        /// <summary>
        /// Requires both the string id and the model. ifMatch stays optional and defaults to null.
        /// </summary>
        void PutStandardAddressedDescriptor(string id, MnStandardAddressedDescriptor standardAddressedDescriptor, string ifMatch = default(string));

        ApiResponse<object> PutStandardAddressedDescriptorWithHttpInfo(string id, MnStandardAddressedDescriptor standardAddressedDescriptor, string ifMatch = default(string));
        /// <summary>
        /// The async block mirrors the synchronous one member for member. A void result becomes
        /// Task, and any other result becomes a Task of the same type, with identical parameters
        /// and defaults.
        /// </summary>
        Task DeleteStandardAddressedDescriptorByIdAsync(string id, string ifMatch = default(string));

        /// <summary>
        /// Async WithHttpInfo names put Async before WithHttpInfo. New members should keep that
        /// order so the four forms of an operation still line up.
        /// </summary>
        Task<ApiResponse<object>> DeleteStandardAddressedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        Task<List<TrackedChangesMnStandardAddressedDescriptorDelete>> DeletesStandardAddressedDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        Task<ApiResponse<List<TrackedChangesMnStandardAddressedDescriptorDelete>>> DeletesStandardAddressedDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// When a filter parameter is added to the synchronous listing, it has to be added here and
        /// in the three other forms as well, or the forms stop matching.
        /// </summary>
        Task<List<MnStandardAddressedDescriptor>> GetStandardAddressedDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? standardAddressedDescriptorId = default(int?), string snapshotIdentifier = default(string));

        Task<ApiResponse<List<MnStandardAddressedDescriptor>>> GetStandardAddressedDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? standardAddressedDescriptorId = default(int?), string snapshotIdentifier = default(string));

        Task<MnStandardAddressedDescriptor> GetStandardAddressedDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        Task<ApiResponse<MnStandardAddressedDescriptor>> GetStandardAddressedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        Task<List<TrackedChangesMnStandardAddressedDescriptorKeyChange>> KeyChangesStandardAddressedDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        Task<ApiResponse<List<TrackedChangesMnStandardAddressedDescriptorKeyChange>>> KeyChangesStandardAddressedDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Like the synchronous post, takes only the model. The returned Task carries no result.
        /// </summary>
        Task PostStandardAddressedDescriptorAsync(MnStandardAddressedDescriptor standardAddressedDescriptor);

        Task<ApiResponse<object>> PostStandardAddressedDescriptorAsyncWithHttpInfo(MnStandardAddressedDescriptor standardAddressedDescriptor);

        Task PutStandardAddressedDescriptorAsync(string id, MnStandardAddressedDescriptor standardAddressedDescriptor, string ifMatch = default(string));

        Task<ApiResponse<object>> PutStandardAddressedDescriptorAsyncWithHttpInfo(string id, MnStandardAddressedDescriptor standardAddressedDescriptor, string ifMatch = default(string));
    }
}
