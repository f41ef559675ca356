/*
 * Declares the client contract for the neglected-or-delinquent program descriptor collection. It
 * covers deleting by id, listing deletions, listing items, reading by id, posting a new item and
 * putting an item under an existing id. Reads return
 * RalvoBexNeglectedOrDelinquentProgramDescriptor or a List of it. Deletion listings return
 * DeletedResource, and the write operations return void or ApiResponse<Object>. Every operation
 * has a synchronous and an asynchronous form, each with and without ApiResponse wrapping, for 20
 * members in total.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Code that holds a reference of this type can call only these 20 operations plus whatever
    /// IApiAccessor declares.
    /// </summary>
    public interface INeglectedOrDelinquentProgramDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch appears only here and on the put methods, the two operations that take the id of
        /// an existing item and remove or overwrite it.
        /// </summary>
        void DeleteNeglectedOrDelinquentProgramDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Deleted items come back as the shared DeletedResource type, not as the descriptor model.
        /// snapshotIdentifier is accepted here and by both read methods, but by none of the write
        /// methods.
        /// </summary>
        List<DeletedResource> DeletesNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has two more parameters than the deleted-items list, totalCount and
        /// neglectedOrDelinquentProgramDescriptorId. Both default to null like the rest.
        /// </summary>
        List<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch is offered only on the by-id reads, not on either list method.
        /// </summary>
        RalvoBexNeglectedOrDelinquentProgramDescriptor GetNeglectedOrDelinquentProgramDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the put method, this takes no id and no ifMatch, only the model to send.
        /// </summary>
        void PostNeglectedOrDelinquentProgramDescriptor(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        ApiResponse<Object> PostNeglectedOrDelinquentProgramDescriptorWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        /// <summary>
        /// id and the model are both required, and ifMatch is optional. The WithHttpInfo form
        /// returns ApiResponse&lt;Object&gt; rather than a typed model.
        /// </summary>
        void PutNeglectedOrDelinquentProgramDescriptor(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        ApiResponse<Object> PutNeglectedOrDelinquentProgramDescriptorWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        Task DeleteNeglectedOrDelinquentProgramDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The asynchronous half keeps the same parameter lists and defaults as the synchronous
        /// half, so switching a caller to async changes only the method name and the need to await.
        /// </summary>
        Task<List<DeletedResource>> DeletesNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>>> GetNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostNeglectedOrDelinquentProgramDescriptorAsync(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        Task PutNeglectedOrDelinquentProgramDescriptorAsync(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
    }
}
