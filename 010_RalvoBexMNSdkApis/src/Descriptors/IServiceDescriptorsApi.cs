/*
 * Defines the client contract for service descriptors: removal by id, paged deletion records,
 * paged descriptor listing with an optional serviceDescriptorId filter, single fetch by id, paged
 * key-change records, create and update. Plain members hand back the model list, a single model or
 * nothing. WithHttpInfo members hand back the same value inside ApiResponse<T>, using
 * ApiResponse<Object> for calls that otherwise return void. The asynchronous members follow the
 * synchronous ones in the same order.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Mirrors ISeparationReasonDescriptorsApi member for member, with only the model types and the
    /// list filter's name changed, so the two contracts can be kept in step.
    /// </summary>
    public interface IServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id here is a string, while the list filter on GetServiceDescriptors is an int?, so
        /// the two kinds of identifier are not interchangeable at compile time.
        /// </summary>
        void DeleteServiceDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The plain form returns a bare List of deletion entries, which has room for nothing
        /// beyond the entries themselves; the WithHttpInfo form is the one to use when more of the
        /// response is needed.
        /// </summary>
        List<TrackedChangesRalvoBexServiceDescriptorDelete> DeletesServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexServiceDescriptorDelete>> DeletesServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// serviceDescriptorId is the sixth parameter, after totalCount and before
        /// snapshotIdentifier, so a positional caller must pass null for it to reach
        /// snapshotIdentifier.
        /// </summary>
        List<RalvoBexServiceDescriptor> GetServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexServiceDescriptor>> GetServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are both optional; whichever is omitted is passed as
        /// null.
        /// </summary>
        RalvoBexServiceDescriptor GetServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexServiceDescriptor> GetServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change entries come back as TrackedChangesRalvoBexServiceDescriptorKeyChange, a type
        /// distinct from the deletion entries even though both queries take identical parameters.
        /// </summary>
        List<TrackedChangesRalvoBexServiceDescriptorKeyChange> KeyChangesServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexServiceDescriptorKeyChange>> KeyChangesServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// No id or precondition argument: the model is the entire input.
        /// </summary>
        void PostServiceDescriptor(RalvoBexServiceDescriptor serviceDescriptor);

        ApiResponse<Object> PostServiceDescriptorWithHttpInfo(RalvoBexServiceDescriptor serviceDescriptor);
        /// <summary>
        /// The model sits between id and ifMatch, so ifMatch can only be given positionally after
        /// both of them.
        /// </summary>
        void PutServiceDescriptor(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);

        ApiResponse<Object> PutServiceDescriptorWithHttpInfo(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
        /// <summary>
        /// Async counterparts follow, one per synchronous member and in the same order.
        /// </summary>
        System.Threading.Tasks.Task DeleteServiceDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexServiceDescriptorDelete>> DeletesServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexServiceDescriptorDelete>>> DeletesServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Resolves to the same List&lt;RalvoBexServiceDescriptor&gt; as the synchronous query and
        /// takes identical parameters.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexServiceDescriptor>> GetServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexServiceDescriptor>>> GetServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexServiceDescriptor> GetServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexServiceDescriptor>> GetServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexServiceDescriptorKeyChange>> KeyChangesServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexServiceDescriptorKeyChange>>> KeyChangesServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostServiceDescriptorAsync(RalvoBexServiceDescriptor serviceDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostServiceDescriptorAsyncWithHttpInfo(RalvoBexServiceDescriptor serviceDescriptor);
        System.Threading.Tasks.Task PutServiceDescriptorAsync(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);

        /// <summary>
        /// ApiResponse&lt;Object&gt; again, since the plain async update resolves to a bare Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
    }
}
