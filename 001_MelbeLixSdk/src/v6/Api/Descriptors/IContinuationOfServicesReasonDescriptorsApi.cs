/*
 * Declares the client-side contract for continuation of services reason descriptor records as one
 * interface extending IApiAccessor. Seven operations are offered: removal by id, a listing of
 * delete entries, a listing of records, a single-record lookup, a listing of key changes,
 * creation, and replacement. Each operation appears as a blocking call, a blocking WithHttpInfo
 * call that returns an ApiResponse wrapper, and async Task versions of both with unchanged
 * parameters. No member here depends on another being called first, and all behaviour lives in
 * whichever class implements the interface.
 */
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    using System;
    using System.Collections.Generic;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Descriptors;

    /// <summary>
    /// Implementers must supply every one of the 28 members listed, on top of the IApiAccessor
    /// members. Any signature change here forces each implementing class to change with it.
    /// </summary>
    public interface IContinuationOfServicesReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the string id is required; ifMatch is optional and null when omitted. Nothing is
        /// returned, so a caller wanting the wrapped response must use the WithHttpInfo variant.
        /// </summary>
        void DeleteContinuationOfServicesReasonDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// This is the same removal as above, but it yields ApiResponse&lt;Object&gt; in place of
        /// void.
        /// </summary>
        ApiResponse<Object> DeleteContinuationOfServicesReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// offset and limit are int?, minChangeVersion and maxChangeVersion are long?, and
        /// totalCount is bool?. Each defaults to null rather than to 0 or false, so leaving one out
        /// passes null. The result holds delete entries of type
        /// TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete.
        /// </summary>
        List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete> DeletesContinuationOfServicesReasonDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Shares the parameter list above; only the return type changes, to an ApiResponse
        /// wrapping the same list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete>> DeletesContinuationOfServicesReasonDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Adds continuationOfServicesReasonDescriptorId, typed int?, to the shared filters. The
        /// by-id lookup below instead takes a string, so a value from one cannot be passed to the
        /// other without conversion.
        /// </summary>
        List<RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? continuationOfServicesReasonDescriptorId = default, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? continuationOfServicesReasonDescriptorId = default, string snapshotIdentifier = null);

        /// <summary>
        /// Yields one RalvoBexContinuationOfServicesReasonDescriptor rather than a list.
        /// ifNoneMatch and snapshotIdentifier may be left out, in which case each is null.
        /// </summary>
        RalvoBexContinuationOfServicesReasonDescriptor GetContinuationOfServicesReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Mirrors the delete-entry listing's parameters exactly, returning
        /// TrackedChanges…KeyChange elements instead.
        /// </summary>
        List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange> KeyChangesContinuationOfServicesReasonDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange>> KeyChangesContinuationOfServicesReasonDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Creation accepts the record alone, with no id or ifMatch, which is what sets it apart
        /// from the replacement call below.
        /// </summary>
        void PostContinuationOfServicesReasonDescriptor(RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        ApiResponse<Object> PostContinuationOfServicesReasonDescriptorWithHttpInfo(RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        /// <summary>
        /// Replacement takes the string id, then the record, then an optional ifMatch. The order
        /// matters for positional callers because id and ifMatch are both strings.
        /// </summary>
        void PutContinuationOfServicesReasonDescriptor(string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);

        ApiResponse<Object> PutContinuationOfServicesReasonDescriptorWithHttpInfo(string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// From here on, each member is the Task-returning twin of a synchronous one above, with
        /// identical parameters and defaults. Where the synchronous form is void, the async form
        /// returns a non-generic Task, which carries no result value.
        /// </summary>
        System.Threading.Tasks.Task DeleteContinuationOfServicesReasonDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteContinuationOfServicesReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete>> DeletesContinuationOfServicesReasonDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// The async delete-entry listing with response info; its result type nests the list inside
        /// ApiResponse inside Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete>>> DeletesContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? continuationOfServicesReasonDescriptorId = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexContinuationOfServicesReasonDescriptor>>> GetContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? continuationOfServicesReasonDescriptorId = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange>> KeyChangesContinuationOfServicesReasonDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange>>> KeyChangesContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// As in the blocking version, async creation takes just the record.
        /// </summary>
        System.Threading.Tasks.Task PostContinuationOfServicesReasonDescriptorAsync(RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostContinuationOfServicesReasonDescriptorAsyncWithHttpInfo(RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        /// <summary>
        /// Parameter order is kept from the blocking update: id, record, then optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutContinuationOfServicesReasonDescriptorAsync(string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutContinuationOfServicesReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);
    }
}
