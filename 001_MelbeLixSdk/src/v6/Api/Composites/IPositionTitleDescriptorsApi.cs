/*
 * Declares every call available for NePositionTitleDescriptor records: a paged list read, a read
 * by string id, create by Post, replace by Put, delete by id, and two feeds that list deletions
 * and key changes. Each operation comes in four forms, giving 28 members: synchronous or
 * Task-based, and each of those returning either its bare result or an ApiResponse around it. An
 * implementer must also satisfy IApiAccessor, which this interface extends. The list and feed
 * reads share the parameters offset, limit, minChangeVersion, maxChangeVersion, totalCount and
 * snapshotIdentifier, in that order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IPositionTitleDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Both arguments are strings and ifMatch defaults to null. The void return hides the
        /// response, so use the WithHttpInfo twin when the outcome must be read.
        /// </summary>
        void DeletePositionTitleDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt;: with no model to carry, the type argument is plain
        /// Object.
        /// </summary>
        ApiResponse<Object> DeletePositionTitleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional, so a bare call passes six nulls. The change versions are
        /// long while offset and limit are int, and the elements are
        /// TrackedChangesNePositionTitleDescriptorDelete rather than the record model.
        /// </summary>
        List<TrackedChangesNePositionTitleDescriptorDelete> DeletesPositionTitleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNePositionTitleDescriptorDelete>> DeletesPositionTitleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds one filter, the int? positionTitleDescriptorId, ahead of snapshotIdentifier, so
        /// positional callers must pass it before the snapshot value. It is distinct from the
        /// string id taken by the by-id methods.
        /// </summary>
        List<NePositionTitleDescriptor> GetPositionTitleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<NePositionTitleDescriptor>> GetPositionTitleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where delete and put take ifMatch, and accepts snapshotIdentifier,
        /// which no write here takes.
        /// </summary>
        NePositionTitleDescriptor GetPositionTitleDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<NePositionTitleDescriptor> GetPositionTitleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesNePositionTitleDescriptorKeyChange> KeyChangesPositionTitleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNePositionTitleDescriptorKeyChange>> KeyChangesPositionTitleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body, with no id and no optional arguments.
        /// </summary>
        void PostPositionTitleDescriptor(NePositionTitleDescriptor positionTitleDescriptor);
        ApiResponse<Object> PostPositionTitleDescriptorWithHttpInfo(NePositionTitleDescriptor positionTitleDescriptor);
        /// <summary>
        /// Both id and body are required. The body has the same NePositionTitleDescriptor type the
        /// reads return, so a fetched record can be passed straight back.
        /// </summary>
        void PutPositionTitleDescriptor(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPositionTitleDescriptorWithHttpInfo(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task members repeat the synchronous ones in the same order, with identical
        /// parameters and defaults; Async precedes WithHttpInfo in each name.
        /// </summary>
        Task DeletePositionTitleDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeletePositionTitleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesNePositionTitleDescriptorDelete>> DeletesPositionTitleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesNePositionTitleDescriptorDelete>>> DeletesPositionTitleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<NePositionTitleDescriptor>> GetPositionTitleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<NePositionTitleDescriptor>>> GetPositionTitleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null, string snapshotIdentifier = null);
        Task<NePositionTitleDescriptor> GetPositionTitleDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<NePositionTitleDescriptor>> GetPositionTitleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesNePositionTitleDescriptorKeyChange>> KeyChangesPositionTitleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesNePositionTitleDescriptorKeyChange>>> KeyChangesPositionTitleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostPositionTitleDescriptorAsync(NePositionTitleDescriptor positionTitleDescriptor);
        Task<ApiResponse<Object>> PostPositionTitleDescriptorAsyncWithHttpInfo(NePositionTitleDescriptor positionTitleDescriptor);
        Task PutPositionTitleDescriptorAsync(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutPositionTitleDescriptorAsyncWithHttpInfo(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
    }
}
