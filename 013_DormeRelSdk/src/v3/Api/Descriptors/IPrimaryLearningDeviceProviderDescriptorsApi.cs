/*
 * Declares the client contract for the provider descriptor resource: delete by id, list deletions,
 * list, fetch by id, create and replace. Each comes in blocking and Task-returning forms, and each
 * of those has a WithHttpInfo twin that wraps its result in ApiResponse. The parameter lists match
 * the away-from-school descriptor interface name for name, except that the body type and the
 * list's id filter belong to the provider descriptor.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using Task = System.Threading.Tasks.Task;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// This has the same four-shape contract as the other descriptor APIs, typed to
    /// RalvoBexPrimaryLearningDeviceProviderDescriptor. On this framework an interface member cannot
    /// carry a body. Any member added here must therefore also be added to every implementing
    /// class.
    /// </summary>
    public interface IPrimaryLearningDeviceProviderDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional with a null default, so an implementation must cope with a call that
        /// passes only the id.
        /// </summary>
        void DeletePrimaryLearningDeviceProviderDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// This is the synchronous delete shape that hands back a result object, an
        /// ApiResponse&lt;object&gt;, since the plain form is void.
        /// </summary>
        ApiResponse<object> DeletePrimaryLearningDeviceProviderDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes no id, despite sharing a stem with the delete above. It pages DeletedResource
        /// entries and lacks the totalCount and primaryLearningDeviceProviderDescriptorId
        /// parameters that the list call has.
        /// </summary>
        List<DeletedResource> DeletesPrimaryLearningDeviceProviderDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesPrimaryLearningDeviceProviderDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// To set only totalCount, pass totalCount: true by name. Positionally it is the fifth
        /// argument, so four values for offset, limit and both change versions would have to come
        /// first.
        /// </summary>
        List<RalvoBexPrimaryLearningDeviceProviderDescriptor> GetPrimaryLearningDeviceProviderDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceProviderDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPrimaryLearningDeviceProviderDescriptor>> GetPrimaryLearningDeviceProviderDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceProviderDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The second positional string is ifNoneMatch here but ifMatch in delete and put.
        /// snapshotIdentifier appears only on the three reads: this call, the list and the
        /// deletions list.
        /// </summary>
        RalvoBexPrimaryLearningDeviceProviderDescriptor GetPrimaryLearningDeviceProviderDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPrimaryLearningDeviceProviderDescriptor> GetPrimaryLearningDeviceProviderDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has no ifMatch parameter and no id; the body is its only argument.
        /// </summary>
        void PostPrimaryLearningDeviceProviderDescriptor(RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor);
        ApiResponse<object> PostPrimaryLearningDeviceProviderDescriptorWithHttpInfo(RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor);
        /// <summary>
        /// Argument order is id, body, then ifMatch. A caller passing the body first will not
        /// compile, because id is a string.
        /// </summary>
        void PutPrimaryLearningDeviceProviderDescriptor(string id, RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor, string ifMatch = null);
        ApiResponse<object> PutPrimaryLearningDeviceProviderDescriptorWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor, string ifMatch = null);

        Task DeletePrimaryLearningDeviceProviderDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePrimaryLearningDeviceProviderDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesPrimaryLearningDeviceProviderDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesPrimaryLearningDeviceProviderDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task&lt;List&lt;RalvoBexPrimaryLearningDeviceProviderDescriptor&gt;&gt; with the
        /// same seven optional parameters as the synchronous list.
        /// </summary>
        Task<List<RalvoBexPrimaryLearningDeviceProviderDescriptor>> GetPrimaryLearningDeviceProviderDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceProviderDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexPrimaryLearningDeviceProviderDescriptor>>> GetPrimaryLearningDeviceProviderDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceProviderDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexPrimaryLearningDeviceProviderDescriptor> GetPrimaryLearningDeviceProviderDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexPrimaryLearningDeviceProviderDescriptor>> GetPrimaryLearningDeviceProviderDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostPrimaryLearningDeviceProviderDescriptorAsync(RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor);
        Task<ApiResponse<object>> PostPrimaryLearningDeviceProviderDescriptorAsyncWithHttpInfo(RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor);
        /// <summary>
        /// Async comes before WithHttpInfo in the name.
        /// PutPrimaryLearningDeviceProviderDescriptorAsyncWithHttpInfo returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt; for this operation.
        /// </summary>
        Task PutPrimaryLearningDeviceProviderDescriptorAsync(string id, RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPrimaryLearningDeviceProviderDescriptorAsyncWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor, string ifMatch = null);
    }
}
