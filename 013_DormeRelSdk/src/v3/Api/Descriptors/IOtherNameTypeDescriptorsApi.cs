/*
 * Defines what a client may do with other name type descriptors: delete one, list deleted entries,
 * list descriptors, fetch one, create, and update. Each operation has a blocking and a
 * Task-returning form, and each of those has a plain and an ApiResponse-wrapped form, for 24
 * members. Reads accept an optional snapshotIdentifier, and writes take a
 * RalvoBexOtherNameTypeDescriptor body. Every optional parameter defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Inherits IApiAccessor, so implementers must provide those members alongside these.
    /// </summary>
    public interface IOtherNameTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void return exposes no response; use the WithHttpInfo twin to get the
        /// ApiResponse&lt;Object&gt; wrapper.
        /// </summary>
        void DeleteOtherNameTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteOtherNameTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, and the version bounds are long?. Because all five parameters
        /// default to null, the call needs no arguments at all.
        /// </summary>
        List<DeletedResource> DeletesOtherNameTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesOtherNameTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Compared with the deleted-entries listing, it inserts totalCount and
        /// otherNameTypeDescriptorId before snapshotIdentifier, which moves that argument from
        /// fifth to seventh position.
        /// </summary>
        List<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor rather than a list and takes a string id, while the list
        /// method filters by an int? otherNameTypeDescriptorId.
        /// </summary>
        RalvoBexOtherNameTypeDescriptor GetOtherNameTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the descriptor body, with no id, no ifMatch and no snapshotIdentifier.
        /// </summary>
        void PostOtherNameTypeDescriptor (RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        ApiResponse<Object> PostOtherNameTypeDescriptorWithHttpInfo (RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        /// <summary>
        /// Unlike create, update needs the string id as well as the body, and accepts an optional
        /// ifMatch after them.
        /// </summary>
        void PutOtherNameTypeDescriptor (string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutOtherNameTypeDescriptorWithHttpInfo (string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members take the same arguments as their blocking counterparts, returning Task
        /// where those are void and Task&lt;T&gt; where they return T.
        /// </summary>
        System.Threading.Tasks.Task DeleteOtherNameTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOtherNameTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesOtherNameTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesOtherNameTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOtherNameTypeDescriptor>>> GetOtherNameTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async wrapped names place Async before WithHttpInfo, as in
        /// GetOtherNameTypeDescriptorsByIdAsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostOtherNameTypeDescriptorAsync (RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOtherNameTypeDescriptorAsyncWithHttpInfo (RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        System.Threading.Tasks.Task PutOtherNameTypeDescriptorAsync (string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOtherNameTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
    }
}
