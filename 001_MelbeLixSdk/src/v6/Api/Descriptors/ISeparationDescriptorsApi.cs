/*
 * Declares the calls a separation-descriptor client must offer: Post, Put and Delete by id, a
 * fetch of one item by id, a filtered list, and lists of tracked deletes and key changes. Each
 * operation appears four times: a plain synchronous form, a synchronous WithHttpInfo form that
 * returns the same result wrapped in ApiResponse, and Task-returning twins of both with the same
 * parameters. Callers use the plain form when only the payload matters and the WithHttpInfo form
 * when they need the wrapper. Every optional parameter defaults to null, so callers can name only
 * the arguments they need.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Polly;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that interface as well as the 28
    /// members declared here, 14 synchronous and 14 asynchronous.
    /// </summary>
    public interface ISeparationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, and ifMatch is optional; when a caller leaves ifMatch out, null is
        /// passed.
        /// </summary>
        void DeleteSeparationDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as DeleteSeparationDescriptorById but returns
        /// ApiResponse&lt;Object&gt; instead of void, so the caller gets a wrapper with no typed
        /// payload.
        /// </summary>
        ApiResponse<Object> DeleteSeparationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable and default to null, so a call such as
        /// DeletesSeparationDescriptors(limit: 25) sets one filter and leaves the other five unset.
        /// </summary>
        List<TrackedChangesRalvoBexSeparationDescriptorDelete> DeletesSeparationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSeparationDescriptorDelete>> DeletesSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds one filter that the Deletes and KeyChanges lists lack, separationDescriptorId, in
        /// sixth place. This moves snapshotIdentifier from sixth to seventh, so a positional call
        /// copied from those methods must be shifted.
        /// </summary>
        List<RalvoBexSeparationDescriptor> GetSeparationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is a string, while the list filter separationDescriptorId is int?, so a caller
        /// holding an int must convert it before using this lookup.
        /// </summary>
        RalvoBexSeparationDescriptor GetSeparationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the parameter list of DeletesSeparationDescriptors and differs only in the
        /// element type it returns.
        /// </summary>
        List<TrackedChangesRalvoBexSeparationDescriptorKeyChange> KeyChangesSeparationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSeparationDescriptorKeyChange>> KeyChangesSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the descriptor body, with no id and no ifMatch, unlike
        /// PutSeparationDescriptor.
        /// </summary>
        void PostSeparationDescriptor(RalvoBexSeparationDescriptor separationDescriptor);
        ApiResponse<Object> PostSeparationDescriptorWithHttpInfo(RalvoBexSeparationDescriptor separationDescriptor);
        /// <summary>
        /// The order is id, then body, then the optional ifMatch, and the id is passed apart from
        /// the RalvoBexSeparationDescriptor object.
        /// </summary>
        void PutSeparationDescriptor(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSeparationDescriptorWithHttpInfo(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members match the synchronous ones one for one, with the same
        /// parameters; void forms become Task and value forms become Task&lt;T&gt; of the same
        /// type.
        /// </summary>
        System.Threading.Tasks.Task DeleteSeparationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSeparationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSeparationDescriptorDelete>> DeletesSeparationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSeparationDescriptorDelete>>> DeletesSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSeparationDescriptor>>> GetSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSeparationDescriptorKeyChange>> KeyChangesSeparationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSeparationDescriptorKeyChange>>> KeyChangesSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSeparationDescriptorAsync(RalvoBexSeparationDescriptor separationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSeparationDescriptorAsyncWithHttpInfo(RalvoBexSeparationDescriptor separationDescriptor);
        System.Threading.Tasks.Task PutSeparationDescriptorAsync(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSeparationDescriptorAsyncWithHttpInfo(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
    }
}
