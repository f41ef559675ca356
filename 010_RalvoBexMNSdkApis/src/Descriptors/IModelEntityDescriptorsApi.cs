/*
 * Declares the client contract for model entity descriptors as seven operations: delete by id,
 * list deletions, list, get by id, list key changes, create and replace. Each operation comes in
 * four shapes. The plain form returns the payload or nothing, the WithHttpInfo form returns the
 * same payload wrapped in ApiResponse, and both have async twins returning Task. Because the
 * interface extends IApiAccessor, any implementation must also satisfy that contract.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface IModelEntityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Every optional argument defaults to null, so a caller can pass only the id. Here the id
        /// is a string, while the modelEntityDescriptorId filter of GetModelEntityDescriptors is
        /// int?, so one cannot be passed for the other without conversion.
        /// </summary>
        void DeleteModelEntityDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; instead of void, for callers that need the response
        /// wrapper and not just completion.
        /// </summary>
        ApiResponse<Object> DeleteModelEntityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChangesRalvoBexModelEntityDescriptorDelete records, not descriptors. Its
        /// parameter list matches KeyChangesModelEntityDescriptors exactly, so both can share one
        /// offset, limit and change-version window.
        /// </summary>
        List<TrackedChangesRalvoBexModelEntityDescriptorDelete> DeletesModelEntityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorDelete>> DeletesModelEntityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the only list query with an extra filter, modelEntityDescriptorId, which sits
        /// before snapshotIdentifier. A positional call that wants snapshotIdentifier must fill
        /// that slot, so named arguments are the safer choice.
        /// </summary>
        List<RalvoBexModelEntityDescriptor> GetModelEntityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch and snapshotIdentifier, whereas the delete and put members take
        /// ifMatch and no snapshotIdentifier.
        /// </summary>
        RalvoBexModelEntityDescriptor GetModelEntityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexModelEntityDescriptor> GetModelEntityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange> KeyChangesModelEntityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange>> KeyChangesModelEntityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body object, with no id, unlike Put, which takes the id separately
        /// from the body.
        /// </summary>
        void PostModelEntityDescriptor(RalvoBexModelEntityDescriptor modelEntityDescriptor);
        ApiResponse<Object> PostModelEntityDescriptorWithHttpInfo(RalvoBexModelEntityDescriptor modelEntityDescriptor);
        void PutModelEntityDescriptor(string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        ApiResponse<Object> PutModelEntityDescriptorWithHttpInfo(string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each synchronous member is repeated with the same parameters and defaults,
        /// and its return type is wrapped in Task (void becomes a bare Task). A parameter added to
        /// one half must be added to the other to keep them aligned.
        /// </summary>
        Task DeleteModelEntityDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteModelEntityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexModelEntityDescriptorDelete>> DeletesModelEntityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorDelete>>> DeletesModelEntityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexModelEntityDescriptor>>> GetModelEntityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexModelEntityDescriptor> GetModelEntityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange>> KeyChangesModelEntityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange>>> KeyChangesModelEntityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostModelEntityDescriptorAsync(RalvoBexModelEntityDescriptor modelEntityDescriptor);
        Task<ApiResponse<Object>> PostModelEntityDescriptorAsyncWithHttpInfo(RalvoBexModelEntityDescriptor modelEntityDescriptor);
        Task PutModelEntityDescriptorAsync(string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        /// <summary>
        /// The last async twin mirrors PutModelEntityDescriptorWithHttpInfo, so the interface has
        /// 28 members in total.
        /// </summary>
        Task<ApiResponse<Object>> PutModelEntityDescriptorAsyncWithHttpInfo(string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
    }
}
