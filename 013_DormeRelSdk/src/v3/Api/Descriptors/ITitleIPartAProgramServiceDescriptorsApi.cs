using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any class implementing this must also implement IApiAccessor, in addition to the 24 members
    /// listed below.
    /// </summary>
    public interface ITitleIPartAProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Targets one descriptor by a string id. ifMatch is optional and defaults to null, and the
        /// void result carries no response back.
        /// </summary>
        void DeleteTitleIPartAProgramServiceDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteTitleIPartAProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Lists DeletedResource records instead of descriptors. Paging uses offset and limit, the
        /// change-version range uses minChangeVersion and maxChangeVersion, and snapshotIdentifier
        /// is optional as well. Because each argument is nullable and defaults to null, callers can
        /// set any combination.
        /// </summary>
        List<DeletedResource> DeletesTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the deleted-records list, this one accepts totalCount, a bool? with three states,
        /// and titleIPartAProgramServiceDescriptorId, an int? filter.
        /// </summary>
        List<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The by-id read takes a string id, which is a different type from the int? filter above.
        /// ifNoneMatch is optional and is used by this method alone.
        /// </summary>
        RalvoBexTitleIPartAProgramServiceDescriptor GetTitleIPartAProgramServiceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post passes only the descriptor body, without an id. Because it returns void, the caller
        /// needs PostTitleIPartAProgramServiceDescriptorWithHttpInfo to inspect the response.
        /// </summary>
        void PostTitleIPartAProgramServiceDescriptor (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        ApiResponse<Object> PostTitleIPartAProgramServiceDescriptorWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        /// <summary>
        /// Put requires both a string id and a body. Only ifMatch may be left out.
        /// </summary>
        void PutTitleIPartAProgramServiceDescriptor (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartAProgramServiceDescriptorWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the async forms repeat the synchronous ones exactly. Task takes the place of
        /// void and Task&lt;T&gt; wraps each return value, so any signature change has to be
        /// mirrored in both halves.
        /// </summary>
        Task DeleteTitleIPartAProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteTitleIPartAProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>> GetTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostTitleIPartAProgramServiceDescriptorAsync (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        Task<ApiResponse<Object>> PostTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        Task PutTitleIPartAProgramServiceDescriptorAsync (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the final member, the Task form of
        /// PutTitleIPartAProgramServiceDescriptorWithHttpInfo, and it returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task<ApiResponse<Object>> PutTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
    }
}
