/*
 * Declares the contract for reading, listing and changing location records through the SDK. It has
 * eight operations, and each comes in four forms: a plain synchronous call, a synchronous
 * WithHttpInfo call that wraps the result in ApiResponse, and the matching Async and
 * AsyncWithHttpInfo forms that return Task. The four forms of one operation take identical
 * parameter lists in the same order. The read calls share the same optional filter names, and the
 * partitions call reuses the list filters but swaps the paging parameters for a single number. A
 * class implementing this interface must supply all thirty-two members.
 */
namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Extending IApiAccessor means an implementer also has to provide that interface's members
    /// alongside the ones declared here.
    /// </summary>
    public interface ILocationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The key is a required string and ifMatch defaults to null. The plain form returns
        /// nothing, while its WithHttpInfo twin returns ApiResponse&lt;object&gt; for callers that
        /// need the response wrapper rather than a payload.
        /// </summary>
        void DeleteLocationById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteLocationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletes call and the key-changes call share one parameter list: offset and limit, a
        /// long? pair of change versions, totalCount and useSnapshot. Neither accepts the field
        /// filters that GetLocations takes.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete> DeletesLocations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>> DeletesLocationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// All thirteen parameters are nullable and optional, so null stays distinct from passing 0
        /// or false. Both offset/limit and pageToken/pageSize appear, and the signature does not
        /// say which pair applies when both are given. Neighbours share types, so inserting a
        /// parameter shifts positional calls: a call passing 30 and 25 as maximumNumberOfSeats and
        /// optimalNumberOfSeats would, after an int? is added between them, send 25 to the new
        /// slot.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation> GetLocations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>> GetLocationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null);
        /// <summary>
        /// Lookup by key takes ifNoneMatch, whereas the delete and put calls take ifMatch; all of
        /// them default to null.
        /// </summary>
        MelbeLix.Sdk.Models.Resources.RalvoBexLocation GetLocationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexLocation> GetLocationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same filters as GetLocations, in the same order, but replaces offset, limit,
        /// pageToken, pageSize and totalCount with one int? number. Its InlineResponse200 result
        /// type is shared with the object dimension partitions call.
        /// </summary>
        MelbeLix.Sdk.Models.Resources.InlineResponse200 GetLocationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetLocationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null);
        System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange> KeyChangesLocations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>> KeyChangesLocationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Post takes only the body, with no separate id and no precondition argument, unlike
        /// PutLocation below.
        /// </summary>
        void PostLocation(MelbeLix.Sdk.Models.Resources.RalvoBexLocation location);
        MelbeLix.Sdk.Client.ApiResponse<object> PostLocationWithHttpInfo(MelbeLix.Sdk.Models.Resources.RalvoBexLocation location);
        /// <summary>
        /// The id is passed as its own argument next to the body, and nothing in this signature
        /// ties it to any key held inside location.
        /// </summary>
        void PutLocation(string id, MelbeLix.Sdk.Models.Resources.RalvoBexLocation location, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> PutLocationWithHttpInfo(string id, MelbeLix.Sdk.Models.Resources.RalvoBexLocation location, string ifMatch = null);
        /// <summary>
        /// The async forms mirror the synchronous ones one for one: a void operation becomes a bare
        /// Task and a returning one becomes Task&lt;T&gt;. None of them takes a CancellationToken,
        /// so callers cannot cancel through these signatures.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteLocationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>> DeletesLocationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>>> DeletesLocationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Default values such as null are copied into each call site at compile time, so changing
        /// a default here reaches existing callers only after they are rebuilt.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>> GetLocationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>>> GetLocationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.RalvoBexLocation> GetLocationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>> GetLocationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns Task&lt;InlineResponse200&gt; with the same nine parameters as the synchronous
        /// partitions call, so the two must change together.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetLocationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>> GetLocationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>> KeyChangesLocationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>>> KeyChangesLocationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostLocationAsync(MelbeLix.Sdk.Models.Resources.RalvoBexLocation location);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostLocationAsyncWithHttpInfo(MelbeLix.Sdk.Models.Resources.RalvoBexLocation location);
        System.Threading.Tasks.Task PutLocationAsync(string id, MelbeLix.Sdk.Models.Resources.RalvoBexLocation location, string ifMatch = null);
        /// <summary>
        /// This is the last of the sixteen async members. Its ApiResponse&lt;object&gt; result
        /// matches PutLocationWithHttpInfo, because a put yields no typed payload.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutLocationAsyncWithHttpInfo(string id, MelbeLix.Sdk.Models.Resources.RalvoBexLocation location, string ifMatch = null);
    }
}
