/*
 * Declares the client contract for ancestry ethnic origin descriptors: single delete, deletion
 * listing, descriptor listing, single read, key-change listing, create and replace. Each of these
 * seven operations appears in four forms, sync, sync WithHttpInfo, Async and AsyncWithHttpInfo,
 * for 28 members in all. Filters and preconditions are nullable with null defaults, so named
 * arguments let a caller set just one of them. Only the string id and the model argument have no
 * default.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Same four-form pattern as the other descriptor contracts, with RalvoBex-prefixed models. The
    /// interface extends IApiAccessor like its siblings.
    /// </summary>
    public interface IAncestryEthnicOriginDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by string id returns void, with ifMatch optional. The ApiResponse&lt;object&gt;
        /// form on the next line exposes the response wrapper.
        /// </summary>
        void DeleteAncestryEthnicOriginDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAncestryEthnicOriginDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists TrackedChangesRalvoBex…Delete records using paging (offset, limit), long
        /// change-version bounds, a totalCount flag and snapshotIdentifier. There is no descriptor
        /// id filter.
        /// </summary>
        List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete> DeletesAncestryEthnicOriginDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete>> DeletesAncestryEthnicOriginDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same filters as the deletion listing plus ancestryEthnicOriginDescriptorId as int?,
        /// unlike the string id used by the single-item members. For example,
        /// GetAncestryEthnicOriginDescriptors(ancestryEthnicOriginDescriptorId: 7) leaves the other
        /// six arguments null.
        /// </summary>
        List<RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model rather than a list, and takes ifNoneMatch instead of ifMatch.
        /// </summary>
        RalvoBexAncestryEthnicOriginDescriptor GetAncestryEthnicOriginDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the deletion listing's exact parameter list, but its elements are KeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange> KeyChangesAncestryEthnicOriginDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange>> KeyChangesAncestryEthnicOriginDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts only the model, and the plain form returns void.
        /// </summary>
        void PostAncestryEthnicOriginDescriptor(RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        ApiResponse<object> PostAncestryEthnicOriginDescriptorWithHttpInfo(RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        /// <summary>
        /// Replace takes the string id first, then the model, then an optional ifMatch.
        /// </summary>
        void PutAncestryEthnicOriginDescriptor(string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        ApiResponse<object> PutAncestryEthnicOriginDescriptorWithHttpInfo(string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        /// <summary>
        /// Every asynchronous member below copies the name, parameters and defaults of a
        /// synchronous member above. Keeping all four forms of an operation aligned means editing
        /// them together.
        /// </summary>
        Task DeleteAncestryEthnicOriginDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAncestryEthnicOriginDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Async deletion listing with the same six nullable filters.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete>> DeletesAncestryEthnicOriginDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete>>> DeletesAncestryEthnicOriginDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async descriptor listing, keeping the int? descriptor id filter.
        /// </summary>
        Task<List<RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAncestryEthnicOriginDescriptor>>> GetAncestryEthnicOriginDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async single read, still with ifNoneMatch and snapshotIdentifier.
        /// </summary>
        Task<RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async key-change listing.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange>> KeyChangesAncestryEthnicOriginDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange>>> KeyChangesAncestryEthnicOriginDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create returns a bare Task. The next member returns ApiResponse&lt;object&gt; in
        /// its Task.
        /// </summary>
        Task PostAncestryEthnicOriginDescriptorAsync(RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        Task<ApiResponse<object>> PostAncestryEthnicOriginDescriptorAsyncWithHttpInfo(RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        /// <summary>
        /// Async replace keeps the id, model and ifMatch order.
        /// </summary>
        Task PutAncestryEthnicOriginDescriptorAsync(string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAncestryEthnicOriginDescriptorAsyncWithHttpInfo(string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
    }
}
