/*
 * Declares the client contract for submission status descriptors. Each operation has two forms: a
 * plain call that returns the model or nothing, and a WithHttpInfo call that returns the same
 * result wrapped in ApiResponse. The whole set is then repeated as Task-returning async members.
 * Every optional parameter is nullable with a null default, so omitting it and passing null look
 * the same to the implementation. Because the interface extends IApiAccessor, any implementation
 * must also supply that interface's members.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface ISubmissionStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by a string id. ifMatch defaults to null, and the void return gives the caller
        /// nothing back, so code that needs the response details must call the WithHttpInfo form
        /// below.
        /// </summary>
        void DeleteSubmissionStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void delete. There is no model to return, so the wrapper's
        /// type argument is object.
        /// </summary>
        ApiResponse<object> DeleteSubmissionStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six filters are nullable. offset and limit are int while the change-version bounds
        /// are long, so a version above int.MaxValue (2147483647) still fits. Unlike
        /// GetSubmissionStatusDescriptors, this query has no descriptor id filter.
        /// </summary>
        List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete> DeletesSubmissionStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete>> DeletesSubmissionStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the paging and change-version filters of the tracked-change queries plus
        /// submissionStatusDescriptorId. That filter is an int?, while the by-id read, delete and
        /// put take a string id, so one kind of id cannot be passed where the other is expected
        /// without conversion.
        /// </summary>
        List<RalvoBexSubmissionStatusDescriptor> GetSubmissionStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSubmissionStatusDescriptor>> GetSubmissionStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-record read pairs the id with ifNoneMatch, while the delete and put members
        /// take ifMatch; both default to null. snapshotIdentifier appears on every read member and
        /// on none of the writes.
        /// </summary>
        RalvoBexSubmissionStatusDescriptor GetSubmissionStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSubmissionStatusDescriptor> GetSubmissionStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the parameter list of DeletesSubmissionStatusDescriptors but returns the
        /// key-change tracked-change model instead of the delete one.
        /// </summary>
        List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange> KeyChangesSubmissionStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange>> KeyChangesSubmissionStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, with no id and no ifMatch. Put below needs both a string id
        /// and the model.
        /// </summary>
        void PostSubmissionStatusDescriptor(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        ApiResponse<object> PostSubmissionStatusDescriptorWithHttpInfo(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        /// <summary>
        /// ifMatch is optional here as on the delete. id and the model are separate arguments, and
        /// nothing in the signature ties them together.
        /// </summary>
        void PutSubmissionStatusDescriptor(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutSubmissionStatusDescriptorWithHttpInfo(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The async block mirrors the sync members one to one, with the same parameters and
        /// defaults. In the names, Async comes before WithHttpInfo: for example,
        /// DeleteSubmissionStatusDescriptorByIdAsyncWithHttpInfo is the async twin of
        /// DeleteSubmissionStatusDescriptorByIdWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteSubmissionStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSubmissionStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete>> DeletesSubmissionStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorDelete>>> DeletesSubmissionStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSubmissionStatusDescriptor>> GetSubmissionStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSubmissionStatusDescriptor>>> GetSubmissionStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? submissionStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSubmissionStatusDescriptor> GetSubmissionStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSubmissionStatusDescriptor>> GetSubmissionStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange>> KeyChangesSubmissionStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange>>> KeyChangesSubmissionStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// A bare Task tells the caller only that the post has completed. The WithHttpInfo variant
        /// on the next line yields the wrapped response instead.
        /// </summary>
        System.Threading.Tasks.Task PostSubmissionStatusDescriptorAsync(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSubmissionStatusDescriptorAsyncWithHttpInfo(RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor);
        System.Threading.Tasks.Task PutSubmissionStatusDescriptorAsync(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSubmissionStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexSubmissionStatusDescriptor submissionStatusDescriptor, string ifMatch = null);
    }
}
