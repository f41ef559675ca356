/*
 * Declares seven operations on license-status descriptors, each offered synchronously and
 * asynchronously, and each of those both plain and as a WithHttpInfo variant returning
 * ApiResponse. All four variants of an operation accept the same arguments, so a caller picks a
 * variant by the return shape it needs. Collection operations take optional offset, limit,
 * change-version bounds, totalCount and snapshotIdentifier, while item operations are keyed by a
 * string id.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so implementers owe that interface's members in addition to these 28.
    /// </summary>
    public interface ILicenseStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Void, so the response wrapper is only available from the WithHttpInfo variant with the
        /// same arguments. Omitting ifMatch leaves it null.
        /// </summary>
        void DeleteLicenseStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLicenseStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Not the same operation as DeleteLicenseStatusDescriptorById. It has no id parameter and
        /// returns TrackedChangesRalvoBexLicenseStatusDescriptorDelete records. Each argument is
        /// nullable with a null default, so any subset can be supplied by name.
        /// </summary>
        List<TrackedChangesRalvoBexLicenseStatusDescriptorDelete> DeletesLicenseStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLicenseStatusDescriptorDelete>> DeletesLicenseStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Adds licenseStatusDescriptorId, typed int?, between totalCount and snapshotIdentifier.
        /// Passing snapshotIdentifier positionally therefore requires filling the id slot first.
        /// The item methods take their id as a string instead.
        /// </summary>
        List<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? licenseStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? licenseStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Produces one RalvoBexLicenseStatusDescriptor. The string id is required, and ifNoneMatch
        /// and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexLicenseStatusDescriptor GetLicenseStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts the same optional set as DeletesLicenseStatusDescriptors and returns
        /// TrackedChangesRalvoBexLicenseStatusDescriptorKeyChange records. Both change-version
        /// bounds are long? and can be given separately.
        /// </summary>
        List<TrackedChangesRalvoBexLicenseStatusDescriptorKeyChange> KeyChangesLicenseStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLicenseStatusDescriptorKeyChange>> KeyChangesLicenseStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Body only: there is no id and no ifMatch, in contrast with PutLicenseStatusDescriptor.
        /// Nothing is returned, so response details need the WithHttpInfo variant.
        /// </summary>
        void PostLicenseStatusDescriptor(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        ApiResponse<object> PostLicenseStatusDescriptorWithHttpInfo(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        /// <summary>
        /// Both id and body are mandatory, and ifMatch is optional and last. This order differs
        /// from Post (body alone) and from the delete by id (id then ifMatch).
        /// </summary>
        void PutLicenseStatusDescriptor(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutLicenseStatusDescriptorWithHttpInfo(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members start here and mirror the synchronous list in order and
        /// parameters. Plain ones return Task or Task&lt;T&gt;, and WithHttpInfo ones return
        /// Task&lt;ApiResponse&lt;T&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLicenseStatusDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Named with AsyncWithHttpInfo as the suffix, the reverse of a WithHttpInfoAsync pattern,
        /// so searches and implementations must use this order.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLicenseStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLicenseStatusDescriptorDelete>> DeletesLicenseStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLicenseStatusDescriptorDelete>>> DeletesLicenseStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Keeps licenseStatusDescriptorId in the same position as the synchronous list call, so
        /// named arguments remain the clear way to skip it.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? licenseStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLicenseStatusDescriptor>>> GetLicenseStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? licenseStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// The awaited result is a single descriptor, and only the string id must be passed.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLicenseStatusDescriptorKeyChange>> KeyChangesLicenseStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLicenseStatusDescriptorKeyChange>>> KeyChangesLicenseStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLicenseStatusDescriptorAsync(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostLicenseStatusDescriptorAsyncWithHttpInfo(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        /// <summary>
        /// Same id, body, ifMatch order as PutLicenseStatusDescriptor; only ifMatch has a default.
        /// </summary>
        System.Threading.Tasks.Task PutLicenseStatusDescriptorAsync(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutLicenseStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
    }
}
