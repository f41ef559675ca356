/*
 * Declares the calls available for SelsaFenDescriptor records, with the same shape as
 * IPositionTitleDescriptorsApi: a list read filtered by one int? id, a read by string id, Post,
 * Put, delete by id, and deletion and key-change feeds. The feeds are typed
 * TrackedChangesSelsaFenDescriptorDelete and TrackedChangesSelsaFenDescriptorKeyChange. The 28
 * members pair sync with Task forms and bare results with ApiResponse wrappers, and implementers
 * must also satisfy IApiAccessor. Only the model types and member names differ from that
 * interface; parameter names, types, order and defaults match.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IPostGraduateActivityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The optional ifMatch is the only argument besides id, and the void form returns nothing
        /// to inspect.
        /// </summary>
        void DeletePostGraduateActivityDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Makes the same call with an ApiResponse&lt;Object&gt; result, for when the response
        /// itself must be read.
        /// </summary>
        ApiResponse<Object> DeletePostGraduateActivityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Shares its six parameters with the key-change feed below, differing only in the returned
        /// element type.
        /// </summary>
        List<TrackedChangesSelsaFenDescriptorDelete> DeletesPostGraduateActivityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesSelsaFenDescriptorDelete>> DeletesPostGraduateActivityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filter here is the int? postGraduateActivityDescriptorId, whereas
        /// IPostGraduateActivitiesApi filters activities by a string
        /// postGraduateActivityDescriptor, so the two lists are not queried with the same value
        /// type.
        /// </summary>
        List<SelsaFenDescriptor> GetPostGraduateActivityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<SelsaFenDescriptor>> GetPostGraduateActivityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one SelsaFenDescriptor rather than a list; ifNoneMatch and snapshotIdentifier
        /// are both optional.
        /// </summary>
        SelsaFenDescriptor GetPostGraduateActivityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<SelsaFenDescriptor> GetPostGraduateActivityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesSelsaFenDescriptorKeyChange> KeyChangesPostGraduateActivityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesSelsaFenDescriptorKeyChange>> KeyChangesPostGraduateActivityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike Put, create takes no id and no optional arguments, only the SelsaFenDescriptor
        /// body.
        /// </summary>
        void PostPostGraduateActivityDescriptor(SelsaFenDescriptor postGraduateActivityDescriptor);
        ApiResponse<Object> PostPostGraduateActivityDescriptorWithHttpInfo(SelsaFenDescriptor postGraduateActivityDescriptor);
        /// <summary>
        /// Put requires id and body together; only ifMatch may be omitted.
        /// </summary>
        void PutPostGraduateActivityDescriptor(string id, SelsaFenDescriptor postGraduateActivityDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPostGraduateActivityDescriptorWithHttpInfo(string id, SelsaFenDescriptor postGraduateActivityDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task members follow, one per synchronous member in the same order, each returning
        /// Task, Task&lt;T&gt; or Task&lt;ApiResponse&lt;T&gt;&gt;.
        /// </summary>
        Task DeletePostGraduateActivityDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeletePostGraduateActivityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesSelsaFenDescriptorDelete>> DeletesPostGraduateActivityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesSelsaFenDescriptorDelete>>> DeletesPostGraduateActivityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<SelsaFenDescriptor>> GetPostGraduateActivityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<SelsaFenDescriptor>>> GetPostGraduateActivityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDescriptorId = null, string snapshotIdentifier = null);
        Task<SelsaFenDescriptor> GetPostGraduateActivityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<SelsaFenDescriptor>> GetPostGraduateActivityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesSelsaFenDescriptorKeyChange>> KeyChangesPostGraduateActivityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesSelsaFenDescriptorKeyChange>>> KeyChangesPostGraduateActivityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostPostGraduateActivityDescriptorAsync(SelsaFenDescriptor postGraduateActivityDescriptor);
        Task<ApiResponse<Object>> PostPostGraduateActivityDescriptorAsyncWithHttpInfo(SelsaFenDescriptor postGraduateActivityDescriptor);
        Task PutPostGraduateActivityDescriptorAsync(string id, SelsaFenDescriptor postGraduateActivityDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutPostGraduateActivityDescriptorAsyncWithHttpInfo(string id, SelsaFenDescriptor postGraduateActivityDescriptor, string ifMatch = null);
    }
}
