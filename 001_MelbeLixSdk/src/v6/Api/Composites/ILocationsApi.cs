/*
 * Declares the contract for fetching, creating, replacing and deleting RalvoBexLocation records,
 * and for listing their tracked delete and key-change entries. Each of the seven operations has
 * four forms: plain synchronous, synchronous WithHttpInfo returning Client.ApiResponse, and
 * Task-based versions of both. Void operations pair with WithHttpInfo forms that return
 * ApiResponse of Object. The list query carries the most filters of any member.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Every implementer must provide all 28 members and whatever IApiAccessor adds; a new member
    /// here must be added to each implementing class.
    /// </summary>
    public interface ILocationsApi : IApiAccessor
    {
        /// <summary>
        /// id is mandatory and ifMatch optional; the WithHttpInfo form on the next line takes the
        /// same arguments and returns an ApiResponse instead of nothing.
        /// </summary>
        void DeleteLocationById (string id, string ifMatch = null);
        Client.ApiResponse<Object> DeleteLocationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is nullable with a null default, so a bare call compiles. offset and
        /// limit are adjacent int? values, and a positional swap of them compiles silently.
        /// </summary>
        List<TrackedChangesRalvoBexLocationDelete> DeletesLocations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Client.ApiResponse<List<TrackedChangesRalvoBexLocationDelete>> DeletesLocationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has eleven optional parameters, and five of them are int? (offset, limit, schoolId,
        /// maximumNumberOfSeats, optimalNumberOfSeats), so misplaced positional ints compile. A
        /// call such as GetLocations(schoolId: 5, maximumNumberOfSeats: 30) sets only those two and
        /// leaves the rest null. The id here is an optional string filter, unlike the required id
        /// of GetLocationsById.
        /// </summary>
        List<RalvoBexLocation> GetLocations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, int? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, string snapshotIdentifier = null);
        Client.ApiResponse<List<RalvoBexLocation>> GetLocationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, int? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, string snapshotIdentifier = null);
        /// <summary>
        /// id has no default and must be given; ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexLocation GetLocationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Client.ApiResponse<RalvoBexLocation> GetLocationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list as DeletesLocations; only the returned element type differs.
        /// </summary>
        List<TrackedChangesRalvoBexLocationKeyChange> KeyChangesLocations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Client.ApiResponse<List<TrackedChangesRalvoBexLocationKeyChange>> KeyChangesLocationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body, with no id, in contrast to PutLocation.
        /// </summary>
        void PostLocation (RalvoBexLocation location);
        Client.ApiResponse<Object> PostLocationWithHttpInfo (RalvoBexLocation location);
        /// <summary>
        /// Both id and location are required, and id comes first; ifMatch is trailing and optional.
        /// </summary>
        void PutLocation (string id, RalvoBexLocation location, string ifMatch = null);
        Client.ApiResponse<Object> PutLocationWithHttpInfo (string id, RalvoBexLocation location, string ifMatch = null);

        /// <summary>
        /// The async members repeat the synchronous ones one for one with identical parameters and
        /// defaults. A void result becomes a plain Task, and any other result T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteLocationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocationDelete>> DeletesLocationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<TrackedChangesRalvoBexLocationDelete>>> DeletesLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same eleven parameters in the same order as GetLocations, so a positional
        /// call moved between the two keeps its meaning.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLocation>> GetLocationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, int? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexLocation>>> GetLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, int? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLocation> GetLocationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexLocation>> GetLocationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocationKeyChange>> KeyChangesLocationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<TrackedChangesRalvoBexLocationKeyChange>>> KeyChangesLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLocationAsync (RalvoBexLocation location);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostLocationAsyncWithHttpInfo (RalvoBexLocation location);
        System.Threading.Tasks.Task PutLocationAsync (string id, RalvoBexLocation location, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutLocationAsyncWithHttpInfo (string id, RalvoBexLocation location, string ifMatch = null);
    }
}
