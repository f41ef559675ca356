using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits from IApiAccessor, so implementers owe that interface's members alongside these 24.
    /// </summary>
    public interface ITitleIPartAParticipantDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by a string id, with ifMatch optional and null by default. It returns void, so
        /// use the variant below when the response matters.
        /// </summary>
        void DeleteTitleIPartAParticipantDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteTitleIPartAParticipantDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;DeletedResource&gt;. offset and limit page the results, and
        /// minChangeVersion with maxChangeVersion bound them by change version. Leaving all of them
        /// null applies no paging or window from the caller.
        /// </summary>
        List<DeletedResource> DeletesTitleIPartAParticipantDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesTitleIPartAParticipantDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds two filters the deleted-records list lacks: totalCount as a bool?, where null means
        /// not set, and titleIPartAParticipantDescriptorId as an int?.
        /// </summary>
        List<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same string id type as the delete and put, not the int? from the list filter.
        /// ifNoneMatch is optional and is found only on this read.
        /// </summary>
        RalvoBexTitleIPartAParticipantDescriptor GetTitleIPartAParticipantDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body is the only argument, so no id is passed on post. The void return hides the
        /// response; the WithHttpInfo twin exposes it as ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostTitleIPartAParticipantDescriptor (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        ApiResponse<Object> PostTitleIPartAParticipantDescriptorWithHttpInfo (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        /// <summary>
        /// Put combines a string id with the full descriptor body. ifMatch is the one optional
        /// argument.
        /// </summary>
        void PutTitleIPartAParticipantDescriptor (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartAParticipantDescriptorWithHttpInfo (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based members begin here. Each one has the same parameters and defaults as its
        /// synchronous partner, with the result moved into a Task.
        /// </summary>
        Task DeleteTitleIPartAParticipantDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteTitleIPartAParticipantDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesTitleIPartAParticipantDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>> GetTitleIPartAParticipantDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostTitleIPartAParticipantDescriptorAsync (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        Task<ApiResponse<Object>> PostTitleIPartAParticipantDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        Task PutTitleIPartAParticipantDescriptorAsync (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        /// <summary>
        /// Closes the async set. Together with the synchronous half, it gives exactly four
        /// signatures for each of the six operations.
        /// </summary>
        Task<ApiResponse<Object>> PutTitleIPartAParticipantDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
    }
}
