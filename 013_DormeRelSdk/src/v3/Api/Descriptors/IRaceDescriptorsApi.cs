/*
 * Lists the race descriptor operations a client offers: delete, fetch and replace by string id,
 * create from a RalvoBexRaceDescriptor body, and two paged listings, one of records and one of
 * DeletedResource entries. Each comes in blocking and Task forms, and each of those either returns
 * the plain result or wraps it in ApiResponse.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because this interface extends IApiAccessor, a class implementing it must provide those
    /// members too.
    /// </summary>
    public interface IRaceDescriptorsApi : IApiAccessor
    {
        void DeleteRaceDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteRaceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike GetRaceDescriptors, it takes no totalCount or raceDescriptorId, only paging,
        /// change-version bounds and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesRaceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesRaceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional arguments, all defaulting to null, so GetRaceDescriptors() with none is a
        /// valid call.
        /// </summary>
        List<RalvoBexRaceDescriptor> GetRaceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch here mirrors the ifMatch argument of delete and replace; both are optional
        /// strings.
        /// </summary>
        RalvoBexRaceDescriptor GetRaceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has no id argument; the record to create is passed whole as raceDescriptor.
        /// </summary>
        void PostRaceDescriptor (RalvoBexRaceDescriptor raceDescriptor);
        ApiResponse<Object> PostRaceDescriptorWithHttpInfo (RalvoBexRaceDescriptor raceDescriptor);
        /// <summary>
        /// Replace requires both id and raceDescriptor; only ifMatch may be left out.
        /// </summary>
        void PutRaceDescriptor (string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutRaceDescriptorWithHttpInfo (string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        /// <summary>
        /// The async methods begin here and match the synchronous ones above in parameters and
        /// defaults, with Async inserted into each name before any WithHttpInfo.
        /// </summary>
        Task DeleteRaceDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteRaceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesRaceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesRaceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexRaceDescriptor>>> GetRaceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexRaceDescriptor>> GetRaceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task, so the caller awaits completion but receives no value; the WithHttpInfo
        /// form below supplies ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostRaceDescriptorAsync (RalvoBexRaceDescriptor raceDescriptor);
        Task<ApiResponse<Object>> PostRaceDescriptorAsyncWithHttpInfo (RalvoBexRaceDescriptor raceDescriptor);
        Task PutRaceDescriptorAsync (string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutRaceDescriptorAsyncWithHttpInfo (string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
    }
}
