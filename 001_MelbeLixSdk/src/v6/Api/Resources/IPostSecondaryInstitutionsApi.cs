/*
 * Declares the client contract for post-secondary institution records, with the same
 * seven-operation pattern as the event contract: delete by id, list deletions, list with filters,
 * fetch by id, list key changes, create, and replace. Each operation comes as a plain synchronous
 * call, a WithHttpInfo call wrapping the result in ApiResponse, and async Task versions of both,
 * giving 28 members. Optional arguments are nullable and default to null. Unlike the event
 * contract, no parameter here is a DateTime, so System is not imported.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers must provide every member below as well as the IApiAccessor members it
    /// inherits.
    /// </summary>
    public interface IPostSecondaryInstitutionsApi : IApiAccessor
    {
        /// <summary>
        /// id is the only required argument. ifMatch is a nullable string defaulting to null, and
        /// the void return leaves any response detail to the WithHttpInfo variant.
        /// </summary>
        void DeletePostSecondaryInstitutionById(string id, string ifMatch = null);
        ApiResponse<object> DeletePostSecondaryInstitutionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deletion entries using the shared six optional arguments: int? offset and limit,
        /// long? change-version bounds, bool? totalCount, and snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete> DeletesPostSecondaryInstitutions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes nine optional arguments: the five shared paging and versioning ones, three
        /// filters, and snapshotIdentifier. The filters are an int? postSecondaryInstitutionId and
        /// two descriptor strings. Unlike GetPostSecondaryEvents, there is no id filter and no date
        /// filter, so a call naming only postSecondaryInstitutionId leaves the other eight null.
        /// </summary>
        List<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record fetch. id is required, while ifNoneMatch and snapshotIdentifier are
        /// optional strings defaulting to null.
        /// </summary>
        RalvoBexPostSecondaryInstitution GetPostSecondaryInstitutionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameters match DeletesPostSecondaryInstitutions one for one; only the returned entry
        /// type differs.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange> KeyChangesPostSecondaryInstitutions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create needs only the body. Replacing through PutPostSecondaryInstitution needs the id
        /// as well, plus an optional ifMatch.
        /// </summary>
        void PostPostSecondaryInstitution(RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        ApiResponse<object> PostPostSecondaryInstitutionWithHttpInfo(RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        /// <summary>
        /// The id and body have no defaults, so both must be supplied; ifMatch is the only optional
        /// argument.
        /// </summary>
        void PutPostSecondaryInstitution(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        ApiResponse<object> PutPostSecondaryInstitutionWithHttpInfo(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        /// <summary>
        /// From here each member is the Task-based twin of one declared above, with identical
        /// parameter lists and defaults.
        /// </summary>
        Task DeletePostSecondaryInstitutionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePostSecondaryInstitutionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>>> DeletesPostSecondaryInstitutionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexPostSecondaryInstitution>>> GetPostSecondaryInstitutionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        Task<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>>> KeyChangesPostSecondaryInstitutionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostPostSecondaryInstitutionAsync(RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        Task<ApiResponse<object>> PostPostSecondaryInstitutionAsyncWithHttpInfo(RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        Task PutPostSecondaryInstitutionAsync(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        Task<ApiResponse<object>> PutPostSecondaryInstitutionAsyncWithHttpInfo(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
    }
}
