/*
 * Defines the client contract for method-credit-earned descriptor records, built on
 * RalvoBexMethodCreditEarnedDescriptor and DeletedResource. It offers the same six operations as
 * the neighbouring descriptor interfaces: single delete, a listing of deleted entries, a paged
 * list, a single fetch, create and replace. Each comes as a plain blocking call, a blocking call
 * wrapped in ApiResponse<T>, and Task versions of both, twenty-four members in all. Apart from the
 * payload type and names, the parameter lists match IMediumOfInstructionDescriptorsApi parameter
 * for parameter, so code written against one adapts to the other by swapping types and method
 * names.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IMethodCreditEarnedDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void result gives nothing back; callers who need the response call
        /// DeleteMethodCreditEarnedDescriptorByIdWithHttpInfo instead.
        /// </summary>
        void DeleteMethodCreditEarnedDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteMethodCreditEarnedDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Five optional filters and no totalCount; a bare DeletesMethodCreditEarnedDescriptors()
        /// call leaves all five null.
        /// </summary>
        List<DeletedResource> DeletesMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional parameters in fixed order: offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount, methodCreditEarnedDescriptorId, snapshotIdentifier. Named
        /// arguments keep calls readable, for example totalCount: true with the rest left null.
        /// </summary>
        List<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same inputs as the plain list call, but the list comes back inside
        /// ApiResponse&lt;List&lt;RalvoBexMethodCreditEarnedDescriptor&gt;&gt;. Use this form when
        /// more than the records themselves is needed.
        /// </summary>
        ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// A single fetch keyed by a string id. Because ifNoneMatch sits before snapshotIdentifier,
        /// passing only a snapshot needs a null placeholder or a named argument.
        /// </summary>
        RalvoBexMethodCreditEarnedDescriptor GetMethodCreditEarnedDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostMethodCreditEarnedDescriptor(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        ApiResponse<object> PostMethodCreditEarnedDescriptorWithHttpInfo(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        /// <summary>
        /// A replace keyed by id, with the model second and ifMatch last; only the Delete and Put
        /// operations take ifMatch.
        /// </summary>
        void PutMethodCreditEarnedDescriptor(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
        ApiResponse<object> PutMethodCreditEarnedDescriptorWithHttpInfo(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
        Task DeleteMethodCreditEarnedDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteMethodCreditEarnedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list query; awaiting it yields the same List type that the blocking
        /// GetMethodCreditEarnedDescriptors returns.
        /// </summary>
        Task<List<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>>> GetMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostMethodCreditEarnedDescriptorAsync(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        Task<ApiResponse<object>> PostMethodCreditEarnedDescriptorAsyncWithHttpInfo(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        Task PutMethodCreditEarnedDescriptorAsync(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutMethodCreditEarnedDescriptorAsyncWithHttpInfo(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
    }
}
