/*
 * Declares the contract for Title I Part A participant descriptor records. It covers delete by id,
 * a deletions list, a records list, single fetch by id, a key-changes list, create, and replace.
 * Each operation comes in four variants that share one parameter list: sync and async, each either
 * bare or wrapped in ApiResponse. Operations with no returned model, which are delete, create and
 * replace, give void or Task in their bare forms and ApiResponse<object> in their wrapped forms.
 * The interface extends IApiAccessor, which implementers must also satisfy.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITitleIPartAParticipantDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Both plain delete forms yield no value, so a caller checking the outcome has to use the
        /// WithHttpInfo pair. ifMatch defaults to null.
        /// </summary>
        void DeleteTitleIPartAParticipantDescriptorById(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteTitleIPartAParticipantDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Because there is no typed body, the result is ApiResponse&lt;object&gt;. The async twin
        /// returns a Task of the same wrapper.
        /// </summary>
        ApiResponse<object> DeleteTitleIPartAParticipantDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteTitleIPartAParticipantDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The list element is TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete, not
        /// the descriptor model. Every filter is nullable with a null default, so calling it with
        /// no arguments is valid.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete> DeletesTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>> DeletesTitleIPartAParticipantDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>> DeletesTitleIPartAParticipantDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>>> DeletesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// titleIPartAParticipantDescriptorId is an int? placed sixth, ahead of snapshotIdentifier.
        /// For example, a call with arguments (10, 50, 100L, 200L, true) leaves both the id and the
        /// snapshot null, and adding a sixth positional value sets the id, not the snapshot.
        /// </summary>
        List<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>> GetTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The id is a string here, so an int from the list filter has to be converted before being
        /// passed. ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexTitleIPartAParticipantDescriptor GetTitleIPartAParticipantDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses the same six parameters, in the same order, as the Deletes query, and returns
        /// key-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange> KeyChangesTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>> KeyChangesTitleIPartAParticipantDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>> KeyChangesTitleIPartAParticipantDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>>> KeyChangesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create accepts only the descriptor and no id. The plain sync form is void, and the async
        /// form is a bare Task.
        /// </summary>
        void PostTitleIPartAParticipantDescriptor(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        System.Threading.Tasks.Task PostTitleIPartAParticipantDescriptorAsync(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);

        ApiResponse<object> PostTitleIPartAParticipantDescriptorWithHttpInfo(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostTitleIPartAParticipantDescriptorAsyncWithHttpInfo(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);

        /// <summary>
        /// Replace requires the id and the full descriptor, and ifMatch may be left null.
        /// </summary>
        void PutTitleIPartAParticipantDescriptor(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutTitleIPartAParticipantDescriptorAsync(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt;, which is the only way to see the response of a
        /// replace.
        /// </summary>
        ApiResponse<object> PutTitleIPartAParticipantDescriptorWithHttpInfo(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutTitleIPartAParticipantDescriptorAsyncWithHttpInfo(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
    }
}
