/*
 * Declares the client-side contract for post-graduation activity records carried as SelsaFen
 * models, with change-feed entries typed TrackedChangesSelsaFenDelete and
 * TrackedChangesSelsaFenKeyChange. Each operation appears four times: a synchronous call returning
 * the payload, a synchronous form returning it in ApiResponse<T>, and Task-based versions of both.
 * List reads and the two change feeds page with nullable offset and limit and are bounded by
 * nullable minChangeVersion and maxChangeVersion. Id-based reads, updates and deletes take a
 * string id plus an optional precondition string that defaults to null.
 */
namespace RalvoBex.NorlaNix.v6.Api.Resources
{
    /// <summary>
    /// Contract for post-graduation activity records, exposed through the SelsaFen model. The
    /// layout matches the parent and person contracts.
    /// </summary>
    public interface IPostGraduateActivitiesApi : RalvoBex.NorlaNix.Client.IApiAccessor
    {
        /// <summary>
        /// Deletes by id; ifMatch is the only optional argument and is null when omitted.
        /// </summary>
        void DeletePostGraduateActivityById(string id, string ifMatch = null);
        RalvoBex.NorlaNix.Client.ApiResponse<object> DeletePostGraduateActivityByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes no id and returns a list of TrackedChangesSelsaFenDelete records; offset, limit,
        /// the change-version bounds and totalCount are all nullable and default to null.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesSelsaFenDelete> DeletesPostGraduateActivities(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesSelsaFenDelete>> DeletesPostGraduateActivitiesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the parent and person searches, two filters here, localEducationAgencyId and
        /// schoolYear, are nullable ints defaulting to null, so a filter is left out by passing
        /// null, not 0; studentUniqueId, the two descriptor filters and id are strings.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen> GetPostGraduateActivities(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? localEducationAgencyId = default, int? schoolYear = default, string studentUniqueId = null, string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null, string id = null, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen>> GetPostGraduateActivitiesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? localEducationAgencyId = default, int? schoolYear = default, string studentUniqueId = null, string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single SelsaFen; ifNoneMatch and snapshotIdentifier are optional and default
        /// to null.
        /// </summary>
        RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen GetPostGraduateActivitiesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen> GetPostGraduateActivitiesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six optional parameters as DeletesPostGraduateActivities, returning
        /// TrackedChangesSelsaFenKeyChange records.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesSelsaFenKeyChange> KeyChangesPostGraduateActivities(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesSelsaFenKeyChange>> KeyChangesPostGraduateActivitiesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// The body parameter is named postGraduateActivity; callers using named arguments depend
        /// on that name, so renaming it here breaks them at compile time.
        /// </summary>
        void PostPostGraduateActivity(RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen postGraduateActivity);
        RalvoBex.NorlaNix.Client.ApiResponse<object> PostPostGraduateActivityWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen postGraduateActivity);
        /// <summary>
        /// id comes before the model, and ifMatch last so it can be left out.
        /// </summary>
        void PutPostGraduateActivity(string id, RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen postGraduateActivity, string ifMatch = null);
        RalvoBex.NorlaNix.Client.ApiResponse<object> PutPostGraduateActivityWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen postGraduateActivity, string ifMatch = null);
        /// <summary>
        /// Async members follow, one for each synchronous member with identical parameters and
        /// defaults; none accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeletePostGraduateActivityByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<object>> DeletePostGraduateActivityByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesSelsaFenDelete>> DeletesPostGraduateActivitiesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesSelsaFenDelete>>> DeletesPostGraduateActivitiesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// A positional call must pass five paging and change-version arguments to reach
        /// localEducationAgencyId as the sixth; for example GetPostGraduateActivitiesAsync(0, 50,
        /// null, null, null, 7) filters by agency id 7 and leaves schoolYear null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen>> GetPostGraduateActivitiesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? localEducationAgencyId = default, int? schoolYear = default, string studentUniqueId = null, string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen>>> GetPostGraduateActivitiesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? localEducationAgencyId = default, int? schoolYear = default, string studentUniqueId = null, string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task&lt;SelsaFen&gt; for one record, with the same optional ifNoneMatch and
        /// snapshotIdentifier as the synchronous read.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen> GetPostGraduateActivitiesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen>> GetPostGraduateActivitiesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesSelsaFenKeyChange>> KeyChangesPostGraduateActivitiesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesSelsaFenKeyChange>>> KeyChangesPostGraduateActivitiesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Yields a Task without a result; use the WithHttpInfo form on the next line to receive
        /// the ApiResponse&lt;object&gt; wrapper.
        /// </summary>
        System.Threading.Tasks.Task PostPostGraduateActivityAsync(RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen postGraduateActivity);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<object>> PostPostGraduateActivityAsyncWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen postGraduateActivity);
        /// <summary>
        /// Parameter order matches PutPostGraduateActivity: id, then the model, then the optional
        /// ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutPostGraduateActivityAsync(string id, RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen postGraduateActivity, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<object>> PutPostGraduateActivityAsyncWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Resources.SelsaFen postGraduateActivity, string ifMatch = null);
    }
}
