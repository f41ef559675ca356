/*
 * Declares the client contract for posting result descriptors with the same shape as the other
 * descriptor interfaces. Each operation has a plain form, a WithHttpInfo form returning
 * ApiResponse, and matching Async versions of both, for twenty-eight members in all.
 * Change-tracking reads return TrackedChanges delete or key-change entries, while the other reads
 * return RalvoBexPostingResultDescriptor models. Every optional argument defaults to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the posting result descriptor endpoints
    /// </summary>
    public interface IPostingResultDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by a string id. The optional ifMatch follows it, and nothing is returned.
        /// </summary>
        void DeletePostingResultDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt; where the plain delete returns void.
        /// </summary>
        ApiResponse<object> DeletePostingResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier are
        /// all nullable. A call with no arguments therefore passes null for each of the six.
        /// </summary>
        List<TrackedChangesRalvoBexPostingResultDescriptorDelete> DeletesPostingResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexPostingResultDescriptorDelete>> DeletesPostingResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Adds the int? postingResultDescriptorId filter as the sixth argument, ahead of
        /// snapshotIdentifier, which makes seven arguments in all.
        /// </summary>
        List<RalvoBexPostingResultDescriptor> GetPostingResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes a string id, unlike the int? id filter of the list read. ifNoneMatch and
        /// snapshotIdentifier are optional.
        /// </summary>
        RalvoBexPostingResultDescriptor GetPostingResultDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexPostingResultDescriptor> GetPostingResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same arguments as the Deletes read but returns KeyChange entries instead of
        /// Delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexPostingResultDescriptorKeyChange> KeyChangesPostingResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexPostingResultDescriptorKeyChange>> KeyChangesPostingResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the model. There is no id argument, so it differs from Put.
        /// </summary>
        void PostPostingResultDescriptor(RalvoBexPostingResultDescriptor postingResultDescriptor);

        ApiResponse<object> PostPostingResultDescriptorWithHttpInfo(RalvoBexPostingResultDescriptor postingResultDescriptor);

        /// <summary>
        /// The string id and the model are required, and ifMatch is optional.
        /// </summary>
        void PutPostingResultDescriptor(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);

        /// <summary>
        /// Has the same arguments as Put, with the result wrapped in ApiResponse&lt;object&gt;.
        /// </summary>
        ApiResponse<object> PutPostingResultDescriptorWithHttpInfo(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);

        /// <summary>
        /// Each Async member from here on repeats a synchronous one. Its name gains Async before
        /// any WithHttpInfo suffix, and its result type moves into Task.
        /// </summary>
        Task DeletePostingResultDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeletePostingResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexPostingResultDescriptorDelete>> DeletesPostingResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexPostingResultDescriptorDelete>>> DeletesPostingResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Keeps the seventh argument, postingResultDescriptorId, in the same place as the
        /// synchronous list read.
        /// </summary>
        Task<List<RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexPostingResultDescriptor>>> GetPostingResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexPostingResultDescriptor> GetPostingResultDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexPostingResultDescriptorKeyChange>> KeyChangesPostingResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexPostingResultDescriptorKeyChange>>> KeyChangesPostingResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns a plain Task because the synchronous create returns void.
        /// </summary>
        Task PostPostingResultDescriptorAsync(RalvoBexPostingResultDescriptor postingResultDescriptor);

        Task<ApiResponse<object>> PostPostingResultDescriptorAsyncWithHttpInfo(RalvoBexPostingResultDescriptor postingResultDescriptor);

        /// <summary>
        /// Keeps the order id, model, ifMatch.
        /// </summary>
        Task PutPostingResultDescriptorAsync(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutPostingResultDescriptorAsyncWithHttpInfo(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
    }
}
