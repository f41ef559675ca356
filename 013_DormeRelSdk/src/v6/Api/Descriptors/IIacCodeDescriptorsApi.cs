/*
 * Declares the client contract for WiIacCodeDescriptor records, offering seven operations, each as
 * a plain call, a WithHttpInfo call that wraps its result in ApiResponse<T>, and async versions of
 * both. The read side splits into the descriptor list, a single-record fetch by string id, and two
 * change feeds typed as TrackedChangesWiIacCodeDescriptorDelete and
 * TrackedChangesWiIacCodeDescriptorKeyChange. The write side covers create, replace and delete.
 * Optional arguments default to null and keep one fixed order across methods.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Any implementer must satisfy IApiAccessor as well as the 28 members below.
    /// </summary>
    public interface IIacCodeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so nothing comes back to inspect; DeleteIacCodeDescriptorByIdWithHttpInfo
        /// carries an ApiResponse&lt;object&gt; instead.
        /// </summary>
        void DeleteIacCodeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteIacCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Change-feed query with no id filter; its parameters and their order match
        /// KeyChangesIacCodeDescriptors exactly.
        /// </summary>
        List<TrackedChangesWiIacCodeDescriptorDelete> DeletesIacCodeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiIacCodeDescriptorDelete>> DeletesIacCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The optional iacCodeDescriptorId is an int? placed sixth, ahead of snapshotIdentifier,
        /// so positional callers must count past it.
        /// </summary>
        List<WiIacCodeDescriptor> GetIacCodeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? iacCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<WiIacCodeDescriptor>> GetIacCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? iacCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one WiIacCodeDescriptor by a string id; the optional ifNoneMatch and
        /// snapshotIdentifier follow it in that order.
        /// </summary>
        WiIacCodeDescriptor GetIacCodeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<WiIacCodeDescriptor> GetIacCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesWiIacCodeDescriptorKeyChange> KeyChangesIacCodeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiIacCodeDescriptorKeyChange>> KeyChangesIacCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Create needs only the model; no id or ifMatch argument exists on this pair.
        /// </summary>
        void PostIacCodeDescriptor(WiIacCodeDescriptor iacCodeDescriptor);
        ApiResponse<object> PostIacCodeDescriptorWithHttpInfo(WiIacCodeDescriptor iacCodeDescriptor);
        /// <summary>
        /// Replace needs the id and the model; ifMatch comes last and defaults to null.
        /// </summary>
        void PutIacCodeDescriptor(string id, WiIacCodeDescriptor iacCodeDescriptor, string ifMatch = null);
        ApiResponse<object> PutIacCodeDescriptorWithHttpInfo(string id, WiIacCodeDescriptor iacCodeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each member repeats one synchronous member above with the same parameters,
        /// returning Task for void forms and Task&lt;T&gt; otherwise.
        /// </summary>
        Task DeleteIacCodeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteIacCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesWiIacCodeDescriptorDelete>> DeletesIacCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesWiIacCodeDescriptorDelete>>> DeletesIacCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The async list keeps the same seven optional parameters and order as the synchronous
        /// GetIacCodeDescriptors.
        /// </summary>
        Task<List<WiIacCodeDescriptor>> GetIacCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? iacCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<ApiResponse<List<WiIacCodeDescriptor>>> GetIacCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? iacCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<WiIacCodeDescriptor> GetIacCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<WiIacCodeDescriptor>> GetIacCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesWiIacCodeDescriptorKeyChange>> KeyChangesIacCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesWiIacCodeDescriptorKeyChange>>> KeyChangesIacCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task PostIacCodeDescriptorAsync(WiIacCodeDescriptor iacCodeDescriptor);
        Task<ApiResponse<object>> PostIacCodeDescriptorAsyncWithHttpInfo(WiIacCodeDescriptor iacCodeDescriptor);
        Task PutIacCodeDescriptorAsync(string id, WiIacCodeDescriptor iacCodeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutIacCodeDescriptorAsyncWithHttpInfo(string id, WiIacCodeDescriptor iacCodeDescriptor, string ifMatch = null);
    }
}
