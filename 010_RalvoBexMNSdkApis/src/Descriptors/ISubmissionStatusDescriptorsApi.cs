/*
 * Declares the contract for survey-independent submission status descriptors as seven operations,
 * each offered in four forms: delete by id, list deletions, list descriptors, get one by id, list
 * key changes, create, and replace by id. The plain synchronous form returns the payload or
 * nothing. Its WithHttpInfo twin returns the same payload wrapped in ApiResponse. The Async and
 * AsyncWithHttpInfo forms return Tasks of those two results. Only signatures are fixed here, and
 * every optional argument defaults to null, so a caller passes just the filters it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must provide that interface's members as well
    /// as the 28 declared here. Adding a member to either interface forces every implementing class
    /// to supply it.
    /// </summary>
    public interface ISubmissionStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the resource id as a string and an optional ifMatch value, and returns nothing. A
        /// caller that needs the ApiResponse wrapper should use the WithHttpInfo form below.
        /// </summary>
        void DeleteSubmissionStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because a delete has no typed payload, so the wrapper
        /// is the only result a caller receives.
        /// </summary>
        ApiResponse<Object> DeleteSubmissionStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The change-tracking list methods share six optional arguments in one order: offset and
        /// limit, a minChangeVersion and maxChangeVersion pair, totalCount, and snapshotIdentifier.
        /// They are nullable, so leaving one unset stays distinct from passing 0 or false.
        /// </summary>
        List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete> DeletesSubmissionStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete>> DeletesSubmissionStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the change-tracking lists, this list inserts an int? submissionStatusDescriptorId
        /// before snapshotIdentifier. A positional call that puts the snapshot string sixth would
        /// fail to compile against the int? slot, so named arguments are the safer way to call it
        /// when parameters are added or reordered.
        /// </summary>
        List<RalvoBexSubmissionStatusDescriptor> GetSubmissionStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSubmissionStatusDescriptor>> GetSubmissionStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one descriptor by a string id, unlike the int? filter on the list method above.
        /// ifNoneMatch and snapshotIdentifier are optional and default to null.
        /// </summary>
        RalvoBexSubmissionStatusDescriptor GetSubmissionStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSubmissionStatusDescriptor> GetSubmissionStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange> KeyChangesSubmissionStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange>> KeyChangesSubmissionStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the descriptor, with no id. Put below takes the id first, then the
        /// descriptor, then an optional ifMatch, and implementations must keep that order.
        /// </summary>
        void PostSubmissionStatusDescriptor(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        ApiResponse<Object> PostSubmissionStatusDescriptorWithHttpInfo(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        void PutSubmissionStatusDescriptor(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSubmissionStatusDescriptorWithHttpInfo(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones argument for argument, with Async placed
        /// before WithHttpInfo in each name. Each returns a Task that must be awaited to get the
        /// result or to see an exception it faulted with.
        /// </summary>
        Task DeleteSubmissionStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSubmissionStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete>> DeletesSubmissionStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete>>> DeletesSubmissionStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexSubmissionStatusDescriptor>> GetSubmissionStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexSubmissionStatusDescriptor>>> GetSubmissionStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexSubmissionStatusDescriptor> GetSubmissionStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexSubmissionStatusDescriptor>> GetSubmissionStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange>> KeyChangesSubmissionStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange>>> KeyChangesSubmissionStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostSubmissionStatusDescriptorAsync(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        Task<ApiResponse<Object>> PostSubmissionStatusDescriptorAsyncWithHttpInfo(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        Task PutSubmissionStatusDescriptorAsync(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutSubmissionStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
    }
}
