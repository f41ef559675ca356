/*
 * Declares the calls for RalvoBexPerson records: delete by id, query a list, fetch one by id,
 * create, replace, and read TrackedChanges feeds for deletions and key changes. Each of these
 * seven operations has four members: synchronous, synchronous WithHttpInfo wrapped in
 * ApiResponse<T>, and the two asynchronous equivalents returning Task or Task<T>. Calls with no
 * payload return void or Task, and their WithHttpInfo forms use ApiResponse<object>. The interface
 * extends IApiAccessor, so implementers owe that contract as well.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
	public interface IPeopleApi : IApiAccessor
	{
	    #region Synchronous Operations
        /// <summary>
        /// Takes a string id and an optional ifMatch that defaults to null.
        /// </summary>
        void DeletePersonById (string id, string ifMatch = null);
        ApiResponse<object> DeletePersonByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns person deletion entries. offset and limit are int?, the change-version bounds
        /// are long? and totalCount is bool?, all defaulting to null.
        /// </summary>
        List<TrackedChangesRalvoBexPersonDelete> DeletesPeople (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPersonDelete>> DeletesPeopleWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the descriptor list queries, the filters here are three strings,
        /// sourceSystemDescriptor, personId and id, placed in that order before snapshotIdentifier.
        /// A positional call that reaches snapshotIdentifier must supply all three first.
        /// </summary>
        List<RalvoBexPerson> GetPeople (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPerson>> GetPeopleWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexPerson, with the optional ifNoneMatch and snapshotIdentifier strings
        /// following the id.
        /// </summary>
        RalvoBexPerson GetPeopleById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPerson> GetPeopleByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same parameter list and order as DeletesPeople, but lists key-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexPersonKeyChange> KeyChangesPeople (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPersonKeyChange>> KeyChangesPeopleWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The person object is the only argument; no id is passed separately, unlike PutPerson.
        /// </summary>
        void PostPerson (RalvoBexPerson person);
        ApiResponse<object> PostPersonWithHttpInfo (RalvoBexPerson person);
        /// <summary>
        /// The order is id, body, then optional ifMatch. Because this returns void, only
        /// PutPersonWithHttpInfo exposes the response synchronously.
        /// </summary>
        void PutPerson (string id, RalvoBexPerson person, string ifMatch = null);
        ApiResponse<object> PutPersonWithHttpInfo (string id, RalvoBexPerson person, string ifMatch = null);
	    #endregion Synchronous Operations
	    #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members copy the synchronous signatures and null defaults one for one,
        /// returning Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeletePersonByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePersonByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPersonDelete>> DeletesPeopleAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPersonDelete>>> DeletesPeopleAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the three string filters in the same order as the synchronous GetPeople.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPerson>> GetPeopleAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPerson>>> GetPeopleAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPerson> GetPeopleByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPerson>> GetPeopleByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPersonKeyChange>> KeyChangesPeopleAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPersonKeyChange>>> KeyChangesPeopleAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPersonAsync (RalvoBexPerson person);
        System.Threading.Tasks.Task<ApiResponse<object>> PostPersonAsyncWithHttpInfo (RalvoBexPerson person);
        /// <summary>
        /// Keeps the id, body, ifMatch order of PutPerson.
        /// </summary>
        System.Threading.Tasks.Task PutPersonAsync (string id, RalvoBexPerson person, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutPersonAsyncWithHttpInfo (string id, RalvoBexPerson person, string ifMatch = null);
	    #endregion Asynchronous Operations
	}
}
