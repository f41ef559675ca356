/*
 * Describes the client surface for barrier-to-internet-access-in-residence descriptors: a delete
 * keyed by string id, a listing of deletion records, a paged descriptor listing, a single fetch, a
 * create and a replace. Every operation is offered blocking and as a Task, and each of those comes
 * plain or WithHttpInfo. The WithHttpInfo variant yields ApiResponse wrapping the plain variant's
 * payload, or object where the plain one is void. All optional parameters are nullable with null
 * defaults, so any subset can be supplied by name.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor obliges implementers to provide that interface's members too.
    /// </summary>
    public interface IBarrierToInternetAccessInResidenceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; ifMatch may be left null.
        /// </summary>
        void DeleteBarrierToInternetAccessInResidenceDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteBarrierToInternetAccessInResidenceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The two listing calls differ: this deletion listing omits totalCount and the
        /// descriptor-id argument that the descriptor listing below accepts. Both share offset,
        /// limit, the change-version bounds and snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesBarrierToInternetAccessInResidenceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// barrierToInternetAccessInResidenceDescriptorId is an int?, while the by-id calls use a
        /// string id. Changing either type affects different members.
        /// </summary>
        System.Collections.Generic.List<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-record read takes ifNoneMatch and snapshotIdentifier, neither of which
        /// appears on the write members.
        /// </summary>
        RalvoBexBarrierToInternetAccessInResidenceDescriptor GetBarrierToInternetAccessInResidenceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post returns void and its WithHttpInfo twin returns ApiResponse&lt;object&gt;, so a
        /// caller gets no typed descriptor back from creation.
        /// </summary>
        void PostBarrierToInternetAccessInResidenceDescriptor(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        ApiResponse<object> PostBarrierToInternetAccessInResidenceDescriptorWithHttpInfo(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        /// <summary>
        /// Put differs from Post by requiring the string id and allowing an ifMatch value.
        /// </summary>
        void PutBarrierToInternetAccessInResidenceDescriptor(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        ApiResponse<object> PutBarrierToInternetAccessInResidenceDescriptorWithHttpInfo(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the members repeat the blocking set in the same order with the Async suffix
        /// placed before WithHttpInfo, so the names end in AsyncWithHttpInfo.
        /// </summary>
        Task DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;List&lt;DeletedResource&gt;&gt;, the awaited form of the blocking
        /// deletion listing's return type.
        /// </summary>
        Task<List<DeletedResource>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameter order matches the blocking listing exactly, which matters for any caller
        /// passing these nullable arguments by position.
        /// </summary>
        Task<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>>> GetBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostBarrierToInternetAccessInResidenceDescriptorAsync(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        Task<ApiResponse<object>> PostBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        /// <summary>
        /// The async replace keeps ifMatch optional and last, matching the blocking Put.
        /// </summary>
        Task PutBarrierToInternetAccessInResidenceDescriptorAsync(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
    }
}
