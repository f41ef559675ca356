/*
 * Declares the contract for one descriptor resource as seven operations: delete by id, list
 * deletions, list records, fetch by id, list key changes, create and update. Each operation
 * appears four times: as a blocking call or a Task-returning call, and each of those either yields
 * the bare result or, in the WithHttpInfo form, an ApiResponse wrapper. Every filter and
 * precondition is an optional parameter defaulting to null, so callers pass only what they need.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation must also satisfy that contract; adding a member
    /// here forces every implementing class to add it too, or compilation fails.
    /// </summary>
    public interface IAncestryEthnicOriginDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one record addressed by its string id; ifMatch is optional and is null when the
        /// caller leaves it out.
        /// </summary>
        void DeleteAncestryEthnicOriginDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete as the plain form, but returns ApiResponse&lt;Object&gt; instead of void, so
        /// the caller gets the response wrapper back.
        /// </summary>
        ApiResponse<Object> DeleteAncestryEthnicOriginDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked-deletion entries through six positional optional filters: a call such as
        /// DeletesAncestryEthnicOriginDescriptors(0, 25) binds offset 0 and limit 25 and leaves the
        /// change-version bounds, totalCount and snapshotIdentifier null.
        /// </summary>
        List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete> DeletesAncestryEthnicOriginDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete>> DeletesAncestryEthnicOriginDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only list query with a seventh filter, the int? ancestryEthnicOriginDescriptorId,
        /// placed before snapshotIdentifier; inserting or reordering parameters would silently
        /// rebind positional arguments in existing callers.
        /// </summary>
        List<RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record read keyed by a string id, unlike the int? filter on the list query;
        /// ifNoneMatch appears only on this read, while the delete and update take ifMatch instead.
        /// </summary>
        RalvoBexAncestryEthnicOriginDescriptor GetAncestryEthnicOriginDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the deletions query parameter for parameter but returns key-change entries
        /// instead of deletion entries.
        /// </summary>
        List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange> KeyChangesAncestryEthnicOriginDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange>> KeyChangesAncestryEthnicOriginDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model, with no id and no ifMatch, unlike the update below.
        /// </summary>
        void PostAncestryEthnicOriginDescriptor(RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        ApiResponse<Object> PostAncestryEthnicOriginDescriptorWithHttpInfo(RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        /// <summary>
        /// Update takes the string id as a separate argument ahead of the model, followed by an
        /// optional ifMatch.
        /// </summary>
        void PutAncestryEthnicOriginDescriptor(string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAncestryEthnicOriginDescriptorWithHttpInfo(string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on each synchronous member has a Task-returning twin with the identical
        /// parameter list and no cancellation token, so a signature change must be made in both
        /// halves to keep them aligned.
        /// </summary>
        Task DeleteAncestryEthnicOriginDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAncestryEthnicOriginDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete>> DeletesAncestryEthnicOriginDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete>>> DeletesAncestryEthnicOriginDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAncestryEthnicOriginDescriptor>>> GetAncestryEthnicOriginDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange>> KeyChangesAncestryEthnicOriginDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange>>> KeyChangesAncestryEthnicOriginDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAncestryEthnicOriginDescriptorAsync(RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        Task<ApiResponse<Object>> PostAncestryEthnicOriginDescriptorAsyncWithHttpInfo(RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        Task PutAncestryEthnicOriginDescriptorAsync(string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAncestryEthnicOriginDescriptorAsyncWithHttpInfo(string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
    }
}
