/*
 * Lists what a client can do with behavior descriptors: delete by string id, list deletion
 * records, list or fetch descriptors, create and replace. Each operation has a blocking and a
 * Task-returning form, and each of those has a WithHttpInfo sibling that returns ApiResponse
 * around the plain result, or object for void members. Parameters default to null wherever they
 * are optional.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any implementation must cover both these members and those of IApiAccessor.
    /// </summary>
    public interface IBehaviorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is the only required argument; ifMatch is optional.
        /// </summary>
        void DeleteBehaviorDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteBehaviorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging and change-version bounds are all nullable, so passing none of them is a valid
        /// call.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// behaviorDescriptorId is an int? argument, distinct from the string id of the by-id
        /// members; totalCount is a nullable bool.
        /// </summary>
        System.Collections.Generic.List<RalvoBexBehaviorDescriptor> GetBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only reads accept ifNoneMatch and snapshotIdentifier.
        /// </summary>
        RalvoBexBehaviorDescriptor GetBehaviorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes just the model and returns nothing typed.
        /// </summary>
        void PostBehaviorDescriptor(RalvoBexBehaviorDescriptor behaviorDescriptor);
        ApiResponse<object> PostBehaviorDescriptorWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);
        /// <summary>
        /// Replacement requires the string id and the model, with an optional ifMatch.
        /// </summary>
        void PutBehaviorDescriptor(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        ApiResponse<object> PutBehaviorDescriptorWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members below match the blocking ones above in order, parameters and defaults.
        /// </summary>
        Task DeleteBehaviorDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteBehaviorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexBehaviorDescriptor>>> GetBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostBehaviorDescriptorAsync(RalvoBexBehaviorDescriptor behaviorDescriptor);
        Task<ApiResponse<object>> PostBehaviorDescriptorAsyncWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);
        /// <summary>
        /// As with the blocking Put, the id and the model are both required, and ifMatch stays last
        /// and optional.
        /// </summary>
        Task PutBehaviorDescriptorAsync(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutBehaviorDescriptorAsyncWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
    }
}
