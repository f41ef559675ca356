/*
 * Declares the client-side contract for parent records as a set of operations, each offered in
 * four shapes: a synchronous call returning the payload type, a synchronous WithHttpInfo twin
 * returning that same type wrapped in ApiResponse<T>, and Task-returning asynchronous versions of
 * both. Single-record reads, updates and deletes take a string id. Collection reads and the two
 * change feeds share nullable offset, limit, minChangeVersion, maxChangeVersion and totalCount
 * parameters plus a snapshotIdentifier string, all optional. Operations with no typed result
 * return void or Task, and their WithHttpInfo forms return ApiResponse<object>. The interface
 * holds no state of its own.
 */
namespace RalvoBex.NorlaNix.v6.Api.Resources
{
    public interface IParentsApi : RalvoBex.NorlaNix.Client.IApiAccessor
    {
        /// <summary>
        /// Takes the record id plus an optional ifMatch string that is null when omitted; it
        /// returns nothing, so a caller that needs the response wrapper must use the WithHttpInfo
        /// form on the next line.
        /// </summary>
        void DeleteParentById(string id, string ifMatch = null);
        /// <summary>
        /// Same parameters as DeleteParentById; the result type is ApiResponse&lt;object&gt;
        /// because the operation has no typed payload to carry.
        /// </summary>
        RalvoBex.NorlaNix.Client.ApiResponse<object> DeleteParentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Differs from DeleteParentById by only a few letters but takes no id and returns a list
        /// of TrackedChangesRalvoBexParentDelete records; offset and limit page that list and
        /// minChangeVersion and maxChangeVersion bound it, each null unless passed.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexParentDelete> DeletesParents(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexParentDelete>> DeletesParentsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Every filter after totalCount is an optional string defaulting to null, and the four
        /// GetParents forms declare them in the same order; a positional call such as GetParents(0,
        /// 25) sets only offset and limit, so inserting a parameter mid-list would silently shift
        /// callers that pass later filters by position, which named arguments avoid.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent> GetParents(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent>> GetParentsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexParent rather than a list; ifNoneMatch and snapshotIdentifier are
        /// optional and default to null.
        /// </summary>
        RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent GetParentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent> GetParentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same paging and change-version parameters as DeletesParents, but the records returned
        /// are TrackedChangesRalvoBexParentKeyChange.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexParentKeyChange> KeyChangesParents(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexParentKeyChange>> KeyChangesParentsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id or ifMatch argument, unlike PutParent below.
        /// </summary>
        void PostParent(RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent parent);
        RalvoBex.NorlaNix.Client.ApiResponse<object> PostParentWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent parent);
        /// <summary>
        /// Needs both the id and the full model; ifMatch is optional and comes last so it can be
        /// left out.
        /// </summary>
        void PutParent(string id, RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent parent, string ifMatch = null);
        RalvoBex.NorlaNix.Client.ApiResponse<object> PutParentWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent parent, string ifMatch = null);
        /// <summary>
        /// The asynchronous members mirror the synchronous ones above name for name, with the Async
        /// suffix placed before WithHttpInfo; none takes a CancellationToken, so a caller cannot
        /// cancel through this contract.
        /// </summary>
        System.Threading.Tasks.Task DeleteParentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<object>> DeleteParentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexParentDelete>> DeletesParentsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexParentDelete>>> DeletesParentsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Default values declared on an interface apply only when the call is made through an
        /// IParentsApi reference; a call on the implementing class uses that class's own defaults,
        /// so if the two differ the same call passes different arguments depending on the static
        /// type.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent>> GetParentsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent>>> GetParentsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent> GetParentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent>> GetParentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexParentKeyChange>> KeyChangesParentsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexParentKeyChange>>> KeyChangesParentsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task for an operation with no payload; awaiting it yields no value, and
        /// the WithHttpInfo form on the next line is the one that returns a result.
        /// </summary>
        System.Threading.Tasks.Task PostParentAsync(RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent parent);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<object>> PostParentAsyncWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent parent);
        System.Threading.Tasks.Task PutParentAsync(string id, RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent parent, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<object>> PutParentAsyncWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexParent parent, string ifMatch = null);
    }
}
