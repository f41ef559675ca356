/*
 * Declares the operations a client for person resources must offer, as an interface extending
 * IApiAccessor. It follows the same seven-operation shape as the other resource interfaces: delete
 * by id, list deletes, list, get by id, list key changes, post and put. Each operation has a plain
 * synchronous form, a WithHttpInfo form returning ApiResponse, an Async form returning Task, and
 * an AsyncWithHttpInfo form returning Task of ApiResponse. All four forms of an operation share
 * one parameter list with null defaults, and every implementer must supply all of them.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources {
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPeopleApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the person identifier as a string and an optional ifMatch string, null when
        /// omitted. DeletePersonByIdWithHttpInfo returns the outcome as ApiResponse of Object,
        /// while this form returns nothing. DeletesPeople and KeyChangesPeople below take only the
        /// shared paging, change-version, totalCount and snapshotIdentifier parameters. GetPeople
        /// adds three string filters, sourceSystemDescriptor, personId and id, between totalCount
        /// and snapshotIdentifier. That makes four consecutive strings a positional caller must
        /// keep in order.
        /// </summary>
        void DeletePersonById (string id, string ifMatch = null);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletePersonByIdWithHttpInfo (string id, string ifMatch = null);
        /// <returns>List&lt;TrackedChangesRalvoBexPersonDelete&gt;</returns>
        List<TrackedChangesRalvoBexPersonDelete> DeletesPeople (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPersonDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPersonDelete>> DeletesPeopleWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>List&lt;RalvoBexPerson&gt;</returns>
        List<RalvoBexPerson> GetPeople (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of List&lt;RalvoBexPerson&gt;</returns>
        ApiResponse<List<RalvoBexPerson>> GetPeopleWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        /// <returns>RalvoBexPerson</returns>
        RalvoBexPerson GetPeopleById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of RalvoBexPerson</returns>
        ApiResponse<RalvoBexPerson> GetPeopleByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <returns>List&lt;TrackedChangesRalvoBexPersonKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexPersonKeyChange> KeyChangesPeople (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPersonKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPersonKeyChange>> KeyChangesPeopleWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes one RalvoBexPerson argument and, unlike PutPerson, no id and no ifMatch. Whatever
        /// the call receives comes from that object. PostPersonWithHttpInfo returns ApiResponse of
        /// Object for the same call.
        /// </summary>
        void PostPerson (RalvoBexPerson person);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostPersonWithHttpInfo (RalvoBexPerson person);
        /// <summary>
        /// Takes the person identifier, the RalvoBexPerson object and an optional ifMatch string,
        /// in the id-first, ifMatch-last order used by DeletePersonById. The asynchronous members
        /// below repeat each synchronous one with unchanged parameters and defaults, returning Task
        /// or Task of the synchronous return type. A parameter change here must also reach
        /// PutPersonWithHttpInfo, PutPersonAsync and PutPersonAsyncWithHttpInfo.
        /// </summary>
        void PutPerson (string id, RalvoBexPerson person, string ifMatch = null);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutPersonWithHttpInfo (string id, RalvoBexPerson person, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePersonByIdAsync (string id, string ifMatch = null);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePersonByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPersonDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPersonDelete>> DeletesPeopleAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPersonDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPersonDelete>>> DeletesPeopleAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of List&lt;RalvoBexPerson&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPerson>> GetPeopleAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (List&lt;RalvoBexPerson&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPerson>>> GetPeopleAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null, string snapshotIdentifier = null);
        /// <returns>Task of RalvoBexPerson</returns>
        System.Threading.Tasks.Task<RalvoBexPerson> GetPeopleByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (RalvoBexPerson)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPerson>> GetPeopleByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPersonKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPersonKeyChange>> KeyChangesPeopleAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPersonKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPersonKeyChange>>> KeyChangesPeopleAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPersonAsync (RalvoBexPerson person);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPersonAsyncWithHttpInfo (RalvoBexPerson person);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPersonAsync (string id, RalvoBexPerson person, string ifMatch = null);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPersonAsyncWithHttpInfo (string id, RalvoBexPerson person, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
