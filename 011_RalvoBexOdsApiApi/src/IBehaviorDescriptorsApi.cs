/*
 * Sets out the operations a behavior descriptor client exposes: get by id, a paged and filtered
 * listing, create, replace, delete by id, and a listing of deleted behavior descriptors. Each
 * operation comes as a synchronous pair, one returning the value and one returning it inside
 * ApiResponse, plus a matching Task-based pair. The interface extends IApiAccessor, so
 * implementers carry those members too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IBehaviorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string and ifMatch is optional. The WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt; because delete yields no typed value.
        /// </summary>
        void DeleteBehaviorDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteBehaviorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than RalvoBexBehaviorDescriptor values, and takes
        /// neither totalCount nor a behaviorDescriptorId filter.
        /// </summary>
        List<DeletedResource> DeletesBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// behaviorDescriptorId is an int? filter, distinct from the string id used by the
        /// single-item methods. All seven arguments default to null, so GetBehaviorDescriptors()
        /// with no arguments is a valid call.
        /// </summary>
        List<RalvoBexBehaviorDescriptor> GetBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexBehaviorDescriptor GetBehaviorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body is the only argument, and only the ApiResponse twin gives the caller anything
        /// back.
        /// </summary>
        void PostBehaviorDescriptor(RalvoBexBehaviorDescriptor behaviorDescriptor);
        ApiResponse<Object> PostBehaviorDescriptorWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);
        /// <summary>
        /// Replacing needs both the string id and the full body; ifMatch trails as the lone
        /// optional argument.
        /// </summary>
        void PutBehaviorDescriptor(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutBehaviorDescriptorWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);

        /// <summary>
        /// Asynchronous forms return Task or Task&lt;T&gt; with the same parameter lists and null
        /// defaults as the synchronous members above, so switching a caller between them needs no
        /// argument changes.
        /// </summary>
        Task DeleteBehaviorDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteBehaviorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexBehaviorDescriptor>>> GetBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostBehaviorDescriptorAsync(RalvoBexBehaviorDescriptor behaviorDescriptor);
        Task<ApiResponse<Object>> PostBehaviorDescriptorAsyncWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);
        Task PutBehaviorDescriptorAsync(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutBehaviorDescriptorAsyncWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
    }
}
