/*
 * Declares the client contract for network purpose descriptors as six operations: delete one by
 * id, list deleted entries, list descriptors, fetch one by id, create, and update. Each operation
 * appears four times, giving 24 members: blocking, blocking with the result wrapped in ApiResponse
 * (the WithHttpInfo names), and Task-returning versions of both. Optional arguments are nullable
 * and default to null, so a caller can pass any subset by name. The read operations take an
 * optional snapshotIdentifier, while update and delete take an optional ifMatch string.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Implementations must provide IApiAccessor's members as well as the 24 declared here.
    /// </summary>
    public interface INetworkPurposeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the response wrapper must use the WithHttpInfo
        /// form below, which returns ApiResponse&lt;Object&gt; because there is no typed result.
        /// </summary>
        void DeleteNetworkPurposeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteNetworkPurposeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items, not descriptors, and takes no totalCount and no numeric
        /// id. offset and limit are int?, while the change-version bounds are long?, so a bound
        /// such as 3000000000 still fits even though it is above int.MaxValue (2147483647).
        /// </summary>
        List<DeletedResource> DeletesNetworkPurposeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesNetworkPurposeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? networkPurposeDescriptorId filter is numeric, whereas the by-id methods take a
        /// string id, so one cannot be passed as the other without conversion.
        /// </summary>
        List<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, unlike the ifMatch on delete and update. It is the only by-id method
        /// that also accepts snapshotIdentifier.
        /// </summary>
        RalvoBexNetworkPurposeDescriptor GetNetworkPurposeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body, with no id and no ifMatch, unlike the update below, which
        /// needs both the id and the body.
        /// </summary>
        void PostNetworkPurposeDescriptor (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        ApiResponse<Object> PostNetworkPurposeDescriptorWithHttpInfo (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        void PutNetworkPurposeDescriptor (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutNetworkPurposeDescriptorWithHttpInfo (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the members mirror the blocking ones with the same parameters and defaults:
        /// void becomes Task, and T becomes Task&lt;T&gt;. Moving a call site to async therefore
        /// changes only the name and adds an await.
        /// </summary>
        System.Threading.Tasks.Task DeleteNetworkPurposeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNetworkPurposeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesNetworkPurposeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesNetworkPurposeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>> GetNetworkPurposeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostNetworkPurposeDescriptorAsync (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostNetworkPurposeDescriptorAsyncWithHttpInfo (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        System.Threading.Tasks.Task PutNetworkPurposeDescriptorAsync (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutNetworkPurposeDescriptorAsyncWithHttpInfo (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
    }
}
