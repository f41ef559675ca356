/*
 * Defines the client-side contract for the retest indicator descriptor resource. Seven operations
 * are offered synchronously and asynchronously, each with and without an ApiResponse wrapper
 * around its result, which gives 28 signatures. Read operations return
 * RalvoBexRetestIndicatorDescriptor values or TrackedChanges records. Write operations return
 * nothing or ApiResponse<Object>. The type holds no state, so how a call is turned into a request
 * is decided entirely by the implementing class.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Any class implementing this must also implement IApiAccessor, so adding a member here forces
    /// every implementer and test double to change with it.
    /// </summary>
    public interface IRetestIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one descriptor addressed by its string id. ifMatch may be omitted and then
        /// arrives as null.
        /// </summary>
        void DeleteRetestIndicatorDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Choose this over the void delete when the caller needs the response object rather than
        /// just completion.
        /// </summary>
        ApiResponse<Object> DeleteRetestIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChangesRalvoBexRetestIndicatorDescriptorDelete records. The window is
        /// described by two nullable long bounds, minChangeVersion and maxChangeVersion, and paged
        /// by nullable int offset and limit.
        /// </summary>
        List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete> DeletesRetestIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list query adds retestIndicatorDescriptorId as the last filter before
        /// snapshotIdentifier. Because it is an int?, a call such as
        /// GetRetestIndicatorDescriptors(retestIndicatorDescriptorId: 7) must use a named argument
        /// or supply the five earlier parameters positionally.
        /// </summary>
        List<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item read takes a string id, then ifNoneMatch and snapshotIdentifier, both
        /// optional.
        /// </summary>
        RalvoBexRetestIndicatorDescriptor GetRetestIndicatorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change records use the TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange type
        /// but share the exact parameter list of the deletes query.
        /// </summary>
        List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange> KeyChangesRetestIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Posting sends only the model. Any identifier must already be inside
        /// retestIndicatorDescriptor, since no separate id parameter exists.
        /// </summary>
        void PostRetestIndicatorDescriptor(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        ApiResponse<Object> PostRetestIndicatorDescriptorWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        /// <summary>
        /// Unlike Post, Put names its target with a separate string id ahead of the model, followed
        /// by the optional ifMatch.
        /// </summary>
        void PutRetestIndicatorDescriptor(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; so the outcome of the replace can be inspected even
        /// though no typed body comes back.
        /// </summary>
        ApiResponse<Object> PutRetestIndicatorDescriptorWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members begin here and repeat the synchronous list in the same order.
        /// The parameters match, so converting a call site from blocking to awaited needs only the
        /// method name and an await.
        /// </summary>
        System.Threading.Tasks.Task DeleteRetestIndicatorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteRetestIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>>> DeletesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Async list query keeps the same nullable filter and its position, so named arguments
        /// written for the synchronous form carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> GetRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>>> KeyChangesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaitable create is a non-generic Task and yields no value. The AsyncWithHttpInfo
        /// form below is the one that returns a result.
        /// </summary>
        System.Threading.Tasks.Task PostRetestIndicatorDescriptorAsync(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostRetestIndicatorDescriptorAsyncWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        /// <summary>
        /// Mirrors the synchronous Put exactly: id, model, then optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutRetestIndicatorDescriptorAsync(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutRetestIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
    }
}
