/*
 * Declares the client contract for response indicator descriptors: fetching them as a filtered
 * list or singly by id, fetching lists of tracked deletions and key changes, and creating,
 * replacing or deleting one. Each of these seven operations has a direct method and a WithHttpInfo
 * method. The WithHttpInfo method returns ApiResponse over the direct method's result type, or
 * ApiResponse<object> when that is void. Both forms come again as Task-returning Async methods.
 * Optional parameters all default to null and follow the required ones, so callers can drop
 * trailing arguments, and implementers must supply every member, including those inherited from
 * IApiAccessor.
 */
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Descriptors;
using Polly;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IResponseIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion by id accepts ifMatch but no snapshotIdentifier. The read-by-id call instead
        /// accepts snapshotIdentifier and ifNoneMatch.
        /// </summary>
        void DeleteResponseIndicatorDescriptorById(string id, string ifMatch = default(string));
        ApiResponse<object> DeleteResponseIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Called with no arguments, every one of the six parameters is null. Passing only limit by
        /// name, as limit: 25, leaves the other five null.
        /// </summary>
        List<TrackedChangesRalvoBexResponseIndicatorDescriptorDelete> DeletesResponseIndicatorDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        ApiResponse<List<TrackedChangesRalvoBexResponseIndicatorDescriptorDelete>> DeletesResponseIndicatorDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// The seventh parameter, responseIndicatorDescriptorId, is an int? filter, distinct from
        /// the string id used by the by-id methods. It sits sixth in the list, ahead of
        /// snapshotIdentifier.
        /// </summary>
        List<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? responseIndicatorDescriptorId = default(int?), string snapshotIdentifier = default(string));
        ApiResponse<List<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? responseIndicatorDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// A single-record read: the result is one RalvoBexResponseIndicatorDescriptor, and an
        /// omitted ifNoneMatch or snapshotIdentifier arrives as null.
        /// </summary>
        RalvoBexResponseIndicatorDescriptor GetResponseIndicatorDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        ApiResponse<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// The parameter list matches DeletesResponseIndicatorDescriptors exactly, in the same
        /// order, so the same named or positional arguments work for both. Results are
        /// TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange elements.
        /// </summary>
        List<TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange> KeyChangesResponseIndicatorDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        ApiResponse<List<TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange>> KeyChangesResponseIndicatorDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns void. Its twin PostResponseIndicatorDescriptorWithHttpInfo takes the same single
        /// model and returns ApiResponse&lt;object&gt;.
        /// </summary>
        void PostResponseIndicatorDescriptor(RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        ApiResponse<object> PostResponseIndicatorDescriptorWithHttpInfo(RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        /// <summary>
        /// id comes first and responseIndicatorDescriptor second, both required; ifMatch is null
        /// when omitted.
        /// </summary>
        void PutResponseIndicatorDescriptor(string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = default(string));
        ApiResponse<object> PutResponseIndicatorDescriptorWithHttpInfo(string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = default(string));
        /// <summary>
        /// The Async forms start here, in the same operation order as the synchronous ones above
        /// and with identical parameter lists and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteResponseIndicatorDescriptorByIdAsync(string id, string ifMatch = default(string));
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteResponseIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResponseIndicatorDescriptorDelete>> DeletesResponseIndicatorDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Awaiting this yields the same
        /// ApiResponse&lt;List&lt;TrackedChangesRalvoBexResponseIndicatorDescriptorDelete&gt;&gt;
        /// that the synchronous WithHttpInfo call returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResponseIndicatorDescriptorDelete>>> DeletesResponseIndicatorDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<List<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? responseIndicatorDescriptorId = default(int?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResponseIndicatorDescriptor>>> GetResponseIndicatorDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? responseIndicatorDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns Task&lt;RalvoBexResponseIndicatorDescriptor&gt;, a single record rather than a
        /// list; only id is required.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange>> KeyChangesResponseIndicatorDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Among the list-returning operations, only GetResponseIndicatorDescriptors and its three
        /// sibling forms take a descriptor id filter. This key-change form, like the deletes forms,
        /// takes six arguments.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange>>> KeyChangesResponseIndicatorDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task PostResponseIndicatorDescriptorAsync(RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        /// <summary>
        /// For a void operation, the direct async form returns Task and this WithHttpInfo form
        /// returns Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostResponseIndicatorDescriptorAsyncWithHttpInfo(RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        System.Threading.Tasks.Task PutResponseIndicatorDescriptorAsync(string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = default(string));
        /// <summary>
        /// The interface closes with put, mirroring the synchronous list. The compiler does not
        /// require a new operation added to one half to have a counterpart in the other.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutResponseIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = default(string));
    }
}
