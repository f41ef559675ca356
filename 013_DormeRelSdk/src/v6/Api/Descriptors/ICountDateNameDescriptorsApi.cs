/*
 * Declares the operations a client offers for WiCountDateNameDescriptor records, in the same shape
 * as the other descriptor interfaces. It covers single reads by string id, filtered list reads,
 * create through Post, replace through Put with an id, and delete by id. It also has list reads of
 * deletions and key changes that return TrackedChangesWiCountDateNameDescriptorDelete and
 * TrackedChangesWiCountDateNameDescriptorKeyChange entries. Each operation appears as a plain call
 * and a WithHttpInfo call returning ApiResponse<T>, plus async versions of both.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Implementers take on IApiAccessor's members too; code that depends on this interface rather
    /// than a concrete class can be handed a substitute in tests.
    /// </summary>
    public interface ICountDateNameDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The optional ifMatch is named after the HTTP If-Match header.
        /// </summary>
        void DeleteCountDateNameDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The delete, Post and Put operations return ApiResponse&lt;Object&gt; from their
        /// WithHttpInfo forms, while reads carry their model type, as in
        /// ApiResponse&lt;WiCountDateNameDescriptor&gt;.
        /// </summary>
        ApiResponse<Object> DeleteCountDateNameDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesWiCountDateNameDescriptorDelete entries rather than
        /// WiCountDateNameDescriptor values; the KeyChanges read below takes the same six filters
        /// but has its own entry type.
        /// </summary>
        List<TrackedChangesWiCountDateNameDescriptorDelete> DeletesCountDateNameDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiCountDateNameDescriptorDelete>> DeletesCountDateNameDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only this list read has an id filter, countDateNameDescriptorId, typed int? even though
        /// GetCountDateNameDescriptorsById takes its id as a string.
        /// </summary>
        List<WiCountDateNameDescriptor> GetCountDateNameDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<WiCountDateNameDescriptor>> GetCountDateNameDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the id as a string, plus an optional ifNoneMatch named after the HTTP
        /// If-None-Match header and a snapshotIdentifier, which every read in this interface
        /// accepts.
        /// </summary>
        WiCountDateNameDescriptor GetCountDateNameDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<WiCountDateNameDescriptor> GetCountDateNameDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesWiCountDateNameDescriptorKeyChange> KeyChangesCountDateNameDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiCountDateNameDescriptorKeyChange>> KeyChangesCountDateNameDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create and replace take no snapshotIdentifier and no paging filters; Post takes only the
        /// WiCountDateNameDescriptor itself.
        /// </summary>
        void PostCountDateNameDescriptor(WiCountDateNameDescriptor countDateNameDescriptor);
        ApiResponse<Object> PostCountDateNameDescriptorWithHttpInfo(WiCountDateNameDescriptor countDateNameDescriptor);
        /// <summary>
        /// Put names its target through the id argument and also receives the full descriptor;
        /// ifMatch is optional, as on the delete.
        /// </summary>
        void PutCountDateNameDescriptor(string id, WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCountDateNameDescriptorWithHttpInfo(string id, WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Async method keeps the parameter list of its synchronous twin and returns Task for
        /// void or Task&lt;T&gt; for T.
        /// </summary>
        System.Threading.Tasks.Task DeleteCountDateNameDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCountDateNameDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesWiCountDateNameDescriptorDelete>> DeletesCountDateNameDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesWiCountDateNameDescriptorDelete>>> DeletesCountDateNameDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the order of GetCountDateNameDescriptors, with countDateNameDescriptorId sixth and
        /// snapshotIdentifier seventh; naming arguments keeps calls correct if this order ever
        /// changes.
        /// </summary>
        System.Threading.Tasks.Task<List<WiCountDateNameDescriptor>> GetCountDateNameDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<WiCountDateNameDescriptor>>> GetCountDateNameDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<WiCountDateNameDescriptor> GetCountDateNameDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<WiCountDateNameDescriptor>> GetCountDateNameDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesWiCountDateNameDescriptorKeyChange>> KeyChangesCountDateNameDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesWiCountDateNameDescriptorKeyChange>>> KeyChangesCountDateNameDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCountDateNameDescriptorAsync(WiCountDateNameDescriptor countDateNameDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCountDateNameDescriptorAsyncWithHttpInfo(WiCountDateNameDescriptor countDateNameDescriptor);
        System.Threading.Tasks.Task PutCountDateNameDescriptorAsync(string id, WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCountDateNameDescriptorAsyncWithHttpInfo(string id, WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
    }
}
