/*
 * Declares the client contract for one descriptor resource with seven operations: delete by id,
 * list of deletion records, list, fetch by id, list of key changes, create, and replace. Each
 * operation comes in four forms. The plain synchronous form returns the deserialized body or
 * nothing, its WithHttpInfo twin returns the same result wrapped in ApiResponse, and the two Async
 * forms mirror both as Task-returning calls. Interface members carry no bodies, so request
 * building and response handling belong to the implementing class, and code that depends only on
 * this interface can be handed a substitute. Every optional parameter defaults to null, so a
 * caller names only the arguments it needs.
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
    /// Extending IApiAccessor means an implementing class must meet that contract as well as the 28
    /// methods below. No fields or call order are declared here.
    /// </summary>
    public interface IResultDatatypeTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the resource id as a string plus an optional ifMatch string. It returns nothing,
        /// so a caller that needs the response wrapper must use the WithHttpInfo form on the next
        /// line.
        /// </summary>
        void DeleteResultDatatypeTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the void delete, but the result is ApiResponse&lt;Object&gt;, which gives
        /// the caller a wrapper even though there is no typed body to return.
        /// </summary>
        ApiResponse<Object> DeleteResultDatatypeTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion records, not descriptors. Offset and limit are nullable ints, the two
        /// change-version bounds are nullable longs, and totalCount is a nullable bool. For
        /// example, a call with only offset: 50 and limit: 25 leaves the other four parameters
        /// null.
        /// </summary>
        List<TrackedChangesRalvoBexResultDatatypeTypeDescriptorDelete> DeletesResultDatatypeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexResultDatatypeTypeDescriptorDelete>> DeletesResultDatatypeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging, change-version and snapshot parameters as the deletes query, plus
        /// one filter, resultDatatypeTypeDescriptorId. That filter is an int? while the by-id
        /// methods take a string id, so one cannot be passed where the other is expected without
        /// conversion.
        /// </summary>
        List<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single descriptor by string id. It takes ifNoneMatch where the delete and
        /// replace operations take ifMatch, and it accepts the same snapshotIdentifier as the list
        /// queries.
        /// </summary>
        RalvoBexResultDatatypeTypeDescriptor GetResultDatatypeTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list is identical to the deletes query, so both change feeds for this
        /// resource can be read with the same argument values.
        /// </summary>
        List<TrackedChangesRalvoBexResultDatatypeTypeDescriptorKeyChange> KeyChangesResultDatatypeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexResultDatatypeTypeDescriptorKeyChange>> KeyChangesResultDatatypeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model object, with no id and no conditional string, unlike Put
        /// and Delete.
        /// </summary>
        void PostResultDatatypeTypeDescriptor(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        ApiResponse<Object> PostResultDatatypeTypeDescriptorWithHttpInfo(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        /// <summary>
        /// The target id travels separately from the model body, and ifMatch is the only optional
        /// argument.
        /// </summary>
        void PutResultDatatypeTypeDescriptor(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutResultDatatypeTypeDescriptorWithHttpInfo(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous half mirrors the synchronous members one for one, in the same order and
        /// with the same parameters. Void operations become a non-generic Task, and value-returning
        /// ones become Task&lt;T&gt; of the same type.
        /// </summary>
        System.Threading.Tasks.Task DeleteResultDatatypeTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResultDatatypeTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResultDatatypeTypeDescriptorDelete>> DeletesResultDatatypeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResultDatatypeTypeDescriptorDelete>>> DeletesResultDatatypeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// C# takes optional-argument defaults from the static type at the call site. Callers
        /// holding this interface therefore get these null defaults, while callers holding the
        /// concrete class get whatever defaults that class declares.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>>> GetResultDatatypeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResultDatatypeTypeDescriptorKeyChange>> KeyChangesResultDatatypeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResultDatatypeTypeDescriptorKeyChange>>> KeyChangesResultDatatypeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostResultDatatypeTypeDescriptorAsync(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostResultDatatypeTypeDescriptorAsyncWithHttpInfo(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        System.Threading.Tasks.Task PutResultDatatypeTypeDescriptorAsync(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutResultDatatypeTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
    }
}
