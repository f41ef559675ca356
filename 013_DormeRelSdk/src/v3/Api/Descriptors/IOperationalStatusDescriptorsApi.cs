/*
 * Gives client code a typed surface for operational status descriptors, covering deletion by id,
 * retrieval of deleted entries, listing, single-item retrieval, creation, and update. Each of the
 * six operations is declared four ways: synchronous or Task-based, and returning either the bare
 * result or an ApiResponse wrapper through the WithHttpInfo names.
 * RalvoBexOperationalStatusDescriptor goes in through create and update and comes back from the
 * list and by-id reads. The deleted-entries reads return DeletedResource instead.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Anything that implements this interface must also implement IApiAccessor.
    /// </summary>
    public interface IOperationalStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; leaving ifMatch out passes null.
        /// </summary>
        void DeleteOperationalStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteOperationalStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;DeletedResource&gt; rather than descriptor objects, so its items cannot
        /// be handed to create or update, which expect RalvoBexOperationalStatusDescriptor.
        /// </summary>
        List<DeletedResource> DeletesOperationalStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesOperationalStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is bool? rather than bool, so it has three states: true, false, and null,
        /// which is the default when the argument is omitted.
        /// </summary>
        List<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch as its conditional input, whereas delete and update use ifMatch.
        /// </summary>
        RalvoBexOperationalStatusDescriptor GetOperationalStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Neither create nor update returns the descriptor: the plain forms are void and the
        /// WithHttpInfo forms return ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostOperationalStatusDescriptor (RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        ApiResponse<Object> PostOperationalStatusDescriptorWithHttpInfo (RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        /// <summary>
        /// Parameters come in the order id, body, ifMatch. Because ifMatch is last and optional, a
        /// two-argument call passes null for it.
        /// </summary>
        void PutOperationalStatusDescriptor (string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutOperationalStatusDescriptorWithHttpInfo (string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members repeat the blocking signatures exactly, changing only the return type
        /// to Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteOperationalStatusDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOperationalStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesOperationalStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesOperationalStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOperationalStatusDescriptor>>> GetOperationalStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;RalvoBexOperationalStatusDescriptor&gt;, the same
        /// wrapper type the blocking WithHttpInfo form returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostOperationalStatusDescriptorAsync (RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOperationalStatusDescriptorAsyncWithHttpInfo (RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        System.Threading.Tasks.Task PutOperationalStatusDescriptorAsync (string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOperationalStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
    }
}
