/*
 * Specifies the operations a client for RalvoBexSeparationDescriptor must expose. Delete and Put
 * work by string id with an optional ifMatch, Post takes the model alone, and a read by id takes
 * ifNoneMatch and snapshotIdentifier; there is also a paged list read and a DeletedResource
 * listing. Each has a blocking form, a Task form, and WithHttpInfo versions of both that return
 * ApiResponse.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using RestSharp;
using System.Collections.Generic;
using System.Web;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Adding, renaming or removing members here forces every implementer to change, and reordering
    /// optional parameters changes how existing positional calls bind.
    /// </summary>
    public interface ISeparationDescriptorsApi : IApiAccessor
    {
        void DeleteSeparationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSeparationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion share the type long?, as do offset and limit with
        /// int?, so swapping either pair in the declaration would still compile. A positional call
        /// such as (0, 25) would then bind 0 to limit and 25 to offset.
        /// </summary>
        List<DeletedResource> DeletesSeparationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a bool? defaulting to null, so leaving it out is distinct from passing
        /// false.
        /// </summary>
        List<RalvoBexSeparationDescriptor> GetSeparationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexSeparationDescriptor GetSeparationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only parameter and has no default, so it must always be supplied; the
        /// WithHttpInfo twin returns ApiResponse&lt;object&gt; where this returns void.
        /// </summary>
        void PostSeparationDescriptor(RalvoBexSeparationDescriptor separationDescriptor);
        ApiResponse<object> PostSeparationDescriptorWithHttpInfo(RalvoBexSeparationDescriptor separationDescriptor);
        void PutSeparationDescriptor(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        ApiResponse<object> PutSeparationDescriptorWithHttpInfo(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members keep the blocking members' parameters and order; none takes a cancellation
        /// token, so cancellation cannot be requested through these signatures.
        /// </summary>
        System.Threading.Tasks.Task DeleteSeparationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSeparationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSeparationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSeparationDescriptor>>> GetSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSeparationDescriptorAsync(RalvoBexSeparationDescriptor separationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSeparationDescriptorAsyncWithHttpInfo(RalvoBexSeparationDescriptor separationDescriptor);
        System.Threading.Tasks.Task PutSeparationDescriptorAsync(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        /// <summary>
        /// Returns the wrapped result of the Put as Task&lt;ApiResponse&lt;object&gt;&gt;; it and
        /// its three sibling Put members must change together whenever the Put signature changes.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutSeparationDescriptorAsyncWithHttpInfo(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
    }
}
