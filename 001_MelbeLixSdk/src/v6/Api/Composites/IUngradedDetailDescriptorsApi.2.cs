/*
 * Declares the client contract for one descriptor resource as seven operations: delete by id, list
 * deletions, list, get by id, list key changes, post and put. Each operation appears in four
 * forms: a plain call, a WithHttpInfo call that wraps the same result in ApiResponse, and an Async
 * Task-returning version of each, making 28 members. The three list queries share one set of
 * paging and version-window parameters. The single-record operations take a string id, a model
 * body or both. The interface holds no state, so behaviour comes from whichever class implements
 * it along with IApiAccessor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Changing one operation's signature means changing its three sibling forms as well, and every
    /// implementing class has to follow, or it stops compiling.
    /// </summary>
    public interface IUngradedDetailDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id here is a string, while the list query filters on an int?
        /// ungradedDetailDescriptorId, so records are addressed through two different parameter
        /// types; ifMatch is null when omitted.
        /// </summary>
        void DeleteUngradedDetailDescriptorById(string id, string ifMatch = default);

        /// <summary>
        /// The plain form returns nothing, so ApiResponse&lt;object&gt; is the only way for the
        /// caller to see the response wrapper.
        /// </summary>
        ApiResponse<object> DeleteUngradedDetailDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Returns TrackedChanges…Delete entries, not descriptor models; all six parameters default
        /// to null, so a bare call sends no offset, limit, version bounds, count flag or snapshot.
        /// </summary>
        List<TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete> DeletesUngradedDetailDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        ApiResponse<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete>> DeletesUngradedDetailDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// This is the deletion query's parameter list plus an int? ungradedDetailDescriptorId
        /// inserted before snapshotIdentifier, so a positional seventh argument here is
        /// snapshotIdentifier, while the deletion query takes only six.
        /// </summary>
        List<EdfixcrdcUngradedDetailDescriptor> GetUngradedDetailDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? ungradedDetailDescriptorId = default, string snapshotIdentifier = default);

        ApiResponse<List<EdfixcrdcUngradedDetailDescriptor>> GetUngradedDetailDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? ungradedDetailDescriptorId = default, string snapshotIdentifier = default);

        /// <summary>
        /// Takes ifNoneMatch where the delete and put operations take ifMatch, and it adds
        /// snapshotIdentifier, which no write operation accepts.
        /// </summary>
        EdfixcrdcUngradedDetailDescriptor GetUngradedDetailDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        ApiResponse<EdfixcrdcUngradedDetailDescriptor> GetUngradedDetailDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        List<TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange> KeyChangesUngradedDetailDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        ApiResponse<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange>> KeyChangesUngradedDetailDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Takes only the model body, with no id and no ifMatch, unlike
        /// PutUngradedDetailDescriptor.
        /// </summary>
        void PostUngradedDetailDescriptor(EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor);

        ApiResponse<object> PostUngradedDetailDescriptorWithHttpInfo(EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor);

        void PutUngradedDetailDescriptor(string id, EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor, string ifMatch = default);

        ApiResponse<object> PutUngradedDetailDescriptorWithHttpInfo(string id, EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor, string ifMatch = default);

        /// <summary>
        /// The async members match the synchronous ones above, with the same parameters and
        /// defaults; in names, Async comes before WithHttpInfo.
        /// </summary>
        Task DeleteUngradedDetailDescriptorByIdAsync(string id, string ifMatch = default);

        Task<ApiResponse<object>> DeleteUngradedDetailDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete>> DeletesUngradedDetailDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete>>> DeletesUngradedDetailDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<List<EdfixcrdcUngradedDetailDescriptor>> GetUngradedDetailDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? ungradedDetailDescriptorId = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<EdfixcrdcUngradedDetailDescriptor>>> GetUngradedDetailDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? ungradedDetailDescriptorId = default, string snapshotIdentifier = default);

        Task<EdfixcrdcUngradedDetailDescriptor> GetUngradedDetailDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<ApiResponse<EdfixcrdcUngradedDetailDescriptor>> GetUngradedDetailDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange>> KeyChangesUngradedDetailDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange>>> KeyChangesUngradedDetailDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task PostUngradedDetailDescriptorAsync(EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor);

        Task<ApiResponse<object>> PostUngradedDetailDescriptorAsyncWithHttpInfo(EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor);

        Task PutUngradedDetailDescriptorAsync(string id, EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor, string ifMatch = default);

        Task<ApiResponse<object>> PutUngradedDetailDescriptorAsyncWithHttpInfo(string id, EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor, string ifMatch = default);
    }
}
