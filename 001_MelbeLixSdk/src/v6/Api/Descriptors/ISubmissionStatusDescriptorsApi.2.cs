/*
 * Declares the calls for listing, fetching, creating, replacing and deleting submission status
 * descriptor records, plus two change-tracking queries that return delete entries and key-change
 * entries. Each operation comes in four forms: a synchronous call that returns only the payload
 * (or nothing), a WithHttpInfo twin that returns the payload wrapped in ApiResponse, and
 * Task-returning versions of both. Every filter and paging argument is nullable and defaults to
 * null, so callers pass only what they need. The interface extends IApiAccessor, so an
 * implementing class must also satisfy that interface's members.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface ISubmissionStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; if ifMatch is left out it arrives as null. The void return hands
        /// back nothing, so callers who need the response wrapper use the WithHttpInfo twin.
        /// </summary>
        void DeleteSubmissionStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSubmissionStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The six optional arguments come in a fixed order: offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount, snapshotIdentifier. For example,
        /// DeletesSubmissionStatusDescriptors(0, 25) binds offset 0 and limit 25 and leaves the
        /// other four null.
        /// </summary>
        List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete> DeletesSubmissionStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete>> DeletesSubmissionStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the two change-tracking lists, this method has an extra int?
        /// submissionStatusDescriptorId in sixth place, ahead of snapshotIdentifier. A string
        /// passed as the sixth positional argument therefore does not compile here, so pass
        /// snapshotIdentifier by name.
        /// </summary>
        List<RalvoBexSubmissionStatusDescriptor> GetSubmissionStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSubmissionStatusDescriptor>> GetSubmissionStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lookup key is a string id, while the list filter above takes an int? id, so a value
        /// from one cannot be passed to the other without conversion.
        /// </summary>
        RalvoBexSubmissionStatusDescriptor GetSubmissionStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSubmissionStatusDescriptor> GetSubmissionStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange> KeyChangesSubmissionStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange>> KeyChangesSubmissionStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id or ifMatch, unlike Put below.
        /// </summary>
        void PostSubmissionStatusDescriptor(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        ApiResponse<Object> PostSubmissionStatusDescriptorWithHttpInfo(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        /// <summary>
        /// id and the model are both required and come first. ifMatch is the only optional
        /// argument, so it can be given positionally as the third one.
        /// </summary>
        void PutSubmissionStatusDescriptor(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSubmissionStatusDescriptorWithHttpInfo(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous members mirror the synchronous ones with identical parameters: void
        /// becomes a bare Task and each return type T becomes Task&lt;T&gt;. In the names, Async
        /// comes before WithHttpInfo, and members added here follow that order.
        /// </summary>
        System.Threading.Tasks.Task DeleteSubmissionStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSubmissionStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete>> DeletesSubmissionStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete>>> DeletesSubmissionStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSubmissionStatusDescriptor>> GetSubmissionStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSubmissionStatusDescriptor>>> GetSubmissionStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSubmissionStatusDescriptor> GetSubmissionStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSubmissionStatusDescriptor>> GetSubmissionStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange>> KeyChangesSubmissionStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange>>> KeyChangesSubmissionStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSubmissionStatusDescriptorAsync(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSubmissionStatusDescriptorAsyncWithHttpInfo(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        /// <summary>
        /// The returned Task carries no value; await it to observe completion.
        /// </summary>
        System.Threading.Tasks.Task PutSubmissionStatusDescriptorAsync(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSubmissionStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
    }
}
