/*
 * Declares the client contract for the entry grade level reason descriptor resource. It covers six
 * operations: delete by id, a listing of deleted resources, a paged listing, a fetch by id, a
 * create and an update. Each operation comes in four forms, giving 24 members: a blocking call, a
 * blocking WithHttpInfo call, and Task-returning versions of both. The WithHttpInfo forms wrap
 * their result type in ApiResponse. The plain forms return the bare model, a list, or nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using Newtonsoft.Json;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation has to satisfy that contract as well as every
    /// descriptor operation declared here.
    /// </summary>
    public interface IEntryGradeLevelReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the resource id as a string and an optional ifMatch value. The void return carries
        /// no result, so a failure can reach the caller only as an exception. The WithHttpInfo twin
        /// returns an ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteEntryGradeLevelReasonDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEntryGradeLevelReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields DeletedResource entries, not descriptor models. It accepts offset and limit for
        /// paging and a minChangeVersion to maxChangeVersion window typed as long?, so versions
        /// beyond the int range fit. It has no totalCount or descriptor-id filter, unlike the
        /// listing below.
        /// </summary>
        List<DeletedResource> DeletesEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every filter is nullable and defaults to null, so callers can name only the ones they
        /// need. For example, passing limit: 25 and offset: 50 by name leaves the other five
        /// parameters null.
        /// </summary>
        List<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, while the listing filter entryGradeLevelReasonDescriptorId is
        /// an int?, so the two identifiers are not interchangeable by type. Only this read takes
        /// ifNoneMatch; delete and put take ifMatch instead.
        /// </summary>
        RalvoBexEntryGradeLevelReasonDescriptor GetEntryGradeLevelReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch. Update below adds the string id
        /// first and an optional ifMatch last.
        /// </summary>
        void PostEntryGradeLevelReasonDescriptor(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        ApiResponse<Object> PostEntryGradeLevelReasonDescriptorWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        void PutEntryGradeLevelReasonDescriptor(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEntryGradeLevelReasonDescriptorWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning forms match the blocking ones parameter for parameter. None of them
        /// takes a CancellationToken, so an awaited call cannot be cancelled through this
        /// interface.
        /// </summary>
        Task DeleteEntryGradeLevelReasonDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteEntryGradeLevelReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>>> GetEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostEntryGradeLevelReasonDescriptorAsync(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        Task<ApiResponse<Object>> PostEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        Task PutEntryGradeLevelReasonDescriptorAsync(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Awaiting this yields the ApiResponse&lt;Object&gt; wrapper. Awaiting
        /// PutEntryGradeLevelReasonDescriptorAsync yields no value.
        /// </summary>
        Task<ApiResponse<Object>> PutEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
    }
}
