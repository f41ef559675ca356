/*
 * Declares the client contract for alternative status descriptors: delete one by string id, list
 * deletion records, list descriptors, read one, list key-change records, create, and replace. Each
 * of these seven operations comes in synchronous, synchronous WithHttpInfo, Async and
 * AsyncWithHttpInfo forms. The WithHttpInfo forms wrap their result in ApiResponse, and the plain
 * void forms return nothing. Paging, change-version, count and snapshot arguments are nullable and
 * default to null, so any of them may be left out.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Same shape as the other descriptor contracts. Here the model types carry the Edfixcrdc
    /// prefix instead of the RalvoBex prefix, so generic code cannot assume one prefix across
    /// contracts.
    /// </summary>
    public interface IAlternativeStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Void delete: the caller learns only that the call finished. The next member returns
        /// ApiResponse&lt;object&gt; when the response wrapper is needed.
        /// </summary>
        void DeleteAlternativeStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAlternativeStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletion records are TrackedChangesEdfixcrdc…Delete, not the descriptor model, and the
        /// only filters are paging, change versions, totalCount and snapshotIdentifier.
        /// </summary>
        List<TrackedChangesEdfixcrdcAlternativeStatusDescriptorDelete> DeletesAlternativeStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesEdfixcrdcAlternativeStatusDescriptorDelete>> DeletesAlternativeStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds alternativeStatusDescriptorId as an int? filter on top of the deletion-listing
        /// filters, while the single-item read takes a string id. A caller cannot pass one in place
        /// of the other without converting it.
        /// </summary>
        List<EdfixcrdcAlternativeStatusDescriptor> GetAlternativeStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? alternativeStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<EdfixcrdcAlternativeStatusDescriptor>> GetAlternativeStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? alternativeStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one descriptor by string id. The optional ifNoneMatch takes the place of the
        /// ifMatch used by the delete and replace calls.
        /// </summary>
        EdfixcrdcAlternativeStatusDescriptor GetAlternativeStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<EdfixcrdcAlternativeStatusDescriptor> GetAlternativeStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameters match the deletion listing one for one, so the same offset, limit and version
        /// values can drive both. The element type is the KeyChange record.
        /// </summary>
        List<TrackedChangesEdfixcrdcAlternativeStatusDescriptorKeyChange> KeyChangesAlternativeStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesEdfixcrdcAlternativeStatusDescriptorKeyChange>> KeyChangesAlternativeStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone, with no id or precondition argument.
        /// </summary>
        void PostAlternativeStatusDescriptor(EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor);
        ApiResponse<object> PostAlternativeStatusDescriptorWithHttpInfo(EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor);
        /// <summary>
        /// Replace needs the string id and the model, in that order, and ifMatch is optional.
        /// Because the first two arguments have different types, swapping them fails at compile
        /// time.
        /// </summary>
        void PutAlternativeStatusDescriptor(string id, EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutAlternativeStatusDescriptorWithHttpInfo(string id, EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members mirror the synchronous block above name for name and default for default.
        /// Editing one form's signature without the others leaves the four forms out of step.
        /// </summary>
        Task DeleteAlternativeStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAlternativeStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Task form of the deletion listing, with the same six nullable filters.
        /// </summary>
        Task<List<TrackedChangesEdfixcrdcAlternativeStatusDescriptorDelete>> DeletesAlternativeStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesEdfixcrdcAlternativeStatusDescriptorDelete>>> DeletesAlternativeStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task form of the list call, still carrying the int? descriptor id filter.
        /// </summary>
        Task<List<EdfixcrdcAlternativeStatusDescriptor>> GetAlternativeStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? alternativeStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<EdfixcrdcAlternativeStatusDescriptor>>> GetAlternativeStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? alternativeStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task form of the single-item read, still taking ifNoneMatch.
        /// </summary>
        Task<EdfixcrdcAlternativeStatusDescriptor> GetAlternativeStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<EdfixcrdcAlternativeStatusDescriptor>> GetAlternativeStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task form of the key-change listing.
        /// </summary>
        Task<List<TrackedChangesEdfixcrdcAlternativeStatusDescriptorKeyChange>> KeyChangesAlternativeStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesEdfixcrdcAlternativeStatusDescriptorKeyChange>>> KeyChangesAlternativeStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task form of create. The WithHttpInfo variant below returns ApiResponse&lt;object&gt;
        /// inside the Task.
        /// </summary>
        Task PostAlternativeStatusDescriptorAsync(EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor);
        Task<ApiResponse<object>> PostAlternativeStatusDescriptorAsyncWithHttpInfo(EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor);
        /// <summary>
        /// Task form of replace, with the same id, model and ifMatch parameters as the synchronous
        /// call.
        /// </summary>
        Task PutAlternativeStatusDescriptorAsync(string id, EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAlternativeStatusDescriptorAsyncWithHttpInfo(string id, EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor, string ifMatch = null);
    }
}
