/*
 * Declares the client-side contract for person records in the same four-shape pattern as the
 * parent contract: each operation has a synchronous payload-returning call, a synchronous
 * WithHttpInfo twin that wraps the result in ApiResponse<T>, and Task-based asynchronous versions
 * of both. Collection reads and the deletion and key-change feeds share nullable paging and
 * change-version parameters plus a snapshotIdentifier string, while id-based reads, updates and
 * deletes take a string id. Operations with no payload return void or Task, and
 * ApiResponse<object> in their WithHttpInfo forms.
 */
namespace RalvoBex.NorlaNix.v6.Api.Resources
{
    public interface IPeopleApi : RalvoBex.NorlaNix.Client.IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so omitting it passes null rather than an empty string.
        /// </summary>
        void DeletePersonById(string id, string ifMatch = null);
        RalvoBex.NorlaNix.Client.ApiResponse<object> DeletePersonByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes no id and returns TrackedChangesRalvoBexPersonDelete records instead of acting on
        /// one person; all six parameters are optional.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexPersonDelete> DeletesPeople(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexPersonDelete>> DeletesPeopleWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts only sourceSystemDescriptor, personId and id as filters before
        /// snapshotIdentifier, a much shorter list than the parent search; GetPeople(null, null,
        /// null, null, null, "x") passes "x" as sourceSystemDescriptor because it is the sixth
        /// parameter.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson> GetPeople(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson>> GetPeopleWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Named with the plural People although it returns a single RalvoBexPerson for the given
        /// id.
        /// </summary>
        RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson GetPeopleById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson> GetPeopleByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexPersonKeyChange records under the same paging and
        /// change-version parameters as DeletesPeople.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexPersonKeyChange> KeyChangesPeople(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexPersonKeyChange>> KeyChangesPeopleWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model alone; PutPerson is the form that also needs an id.
        /// </summary>
        void PostPerson(RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson person);
        RalvoBex.NorlaNix.Client.ApiResponse<object> PostPersonWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson person);
        /// <summary>
        /// id comes first and the model second, with the optional ifMatch last.
        /// </summary>
        void PutPerson(string id, RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson person, string ifMatch = null);
        RalvoBex.NorlaNix.Client.ApiResponse<object> PutPersonWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson person, string ifMatch = null);
        /// <summary>
        /// Each asynchronous member below keeps the parameter list of its synchronous counterpart,
        /// including default values, and takes no CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeletePersonByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<object>> DeletePersonByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexPersonDelete>> DeletesPeopleAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexPersonDelete>>> DeletesPeopleAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Same four optional filters as GetPeople in the same order, so positional arguments map
        /// identically in both.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson>> GetPeopleAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson>>> GetPeopleAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson> GetPeopleByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson>> GetPeopleByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexPersonKeyChange>> KeyChangesPeopleAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Resources.TrackedChangesRalvoBexPersonKeyChange>>> KeyChangesPeopleAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a Task with no result; the WithHttpInfo form on the next line returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt; instead.
        /// </summary>
        System.Threading.Tasks.Task PostPersonAsync(RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson person);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<object>> PostPersonAsyncWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson person);
        System.Threading.Tasks.Task PutPersonAsync(string id, RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson person, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.Client.ApiResponse<object>> PutPersonAsyncWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Resources.RalvoBexPerson person, string ifMatch = null);
    }
}
