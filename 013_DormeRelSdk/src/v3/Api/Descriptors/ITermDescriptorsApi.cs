/*
 * Declares the term descriptor operations: delete by id, list deleted records, list descriptors,
 * get by id, post and put. Each is offered synchronously and as a Task, and each comes both bare
 * and wrapped in ApiResponse through the WithHttpInfo variants. The interface declares no state
 * and no required call order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An implementation must satisfy IApiAccessor too, on top of these 24 members.
    /// </summary>
    public interface ITermDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is typed as a string. If ifMatch is omitted, it is null.
        /// </summary>
        void DeleteTermDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteTermDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every parameter here is nullable and defaults to null. There is no totalCount or id
        /// filter, unlike GetTermDescriptors.
        /// </summary>
        List<DeletedResource> DeletesTermDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesTermDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// termDescriptorId is an int? filter, separate from the string id that the by-id methods
        /// take.
        /// </summary>
        List<RalvoBexTermDescriptor> GetTermDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTermDescriptor>> GetTermDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// It returns a single RalvoBexTermDescriptor. ifNoneMatch and snapshotIdentifier are both
        /// optional.
        /// </summary>
        RalvoBexTermDescriptor GetTermDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTermDescriptor> GetTermDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has no id parameter and returns void. PostTermDescriptorWithHttpInfo is the only
        /// synchronous way to get the response wrapper.
        /// </summary>
        void PostTermDescriptor (RalvoBexTermDescriptor termDescriptor);
        ApiResponse<Object> PostTermDescriptorWithHttpInfo (RalvoBexTermDescriptor termDescriptor);
        /// <summary>
        /// Put requires an id and a body, and ifMatch stays optional, as it is on the delete.
        /// </summary>
        void PutTermDescriptor (string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTermDescriptorWithHttpInfo (string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        /// <summary>
        /// The async block repeats the synchronous parameter lists exactly, with Task standing in
        /// for void and Task&lt;T&gt; for each result.
        /// </summary>
        Task DeleteTermDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteTermDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesTermDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesTermDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexTermDescriptor>> GetTermDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexTermDescriptor>>> GetTermDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexTermDescriptor> GetTermDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexTermDescriptor>> GetTermDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostTermDescriptorAsync (RalvoBexTermDescriptor termDescriptor);
        Task<ApiResponse<Object>> PostTermDescriptorAsyncWithHttpInfo (RalvoBexTermDescriptor termDescriptor);
        Task PutTermDescriptorAsync (string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the last member. Its return type, Task&lt;ApiResponse&lt;Object&gt;&gt;, pairs
        /// with the synchronous PutTermDescriptorWithHttpInfo above.
        /// </summary>
        Task<ApiResponse<Object>> PutTermDescriptorAsyncWithHttpInfo (string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
    }
}
