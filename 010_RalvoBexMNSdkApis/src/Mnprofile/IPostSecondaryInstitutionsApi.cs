/*
 * Declares, without any behaviour, the client contract for postSecondaryInstitutions: seven
 * operations, each offered four ways, namely a plain call, a WithHttpInfo call wrapped in
 * ApiResponse<T>, and async Task forms of both, giving fourteen members per region. The operations
 * split into calls keyed by a string id, collection queries whose every argument is nullable and
 * defaults to null, and two writes that take the model object as the body. Because the interface
 * extends IApiAccessor, every implementation must also satisfy that base contract. No state or
 * call order is declared here.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mnprofile;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on postSecondaryInstitutions, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IPostSecondaryInstitutionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the item's string id and an optional ifMatch string. Because it returns void, a
        /// caller that needs the wrapped response has to use the WithHttpInfo form directly below.
        /// The signature places no limit on id, so the compiler accepts null or an empty string.
        /// </summary>
        void DeletepostSecondaryInstitutionById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void form. The wrapper is typed
        /// ApiResponse&lt;Object&gt; because this operation declares no typed payload, so the
        /// wrapper's content is never more specific than Object.
        /// </summary>
        ApiResponse<Object> DeletepostSecondaryInstitutionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every argument is nullable and defaults to null, so DeletesPostSecondaryInstitutions()
        /// with no arguments compiles and leaves every filter unset. The change-version bounds are
        /// long? while offset and limit are int?, so a version above int range can be passed
        /// without narrowing.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete> DeletesPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the paging, version and snapshot arguments of the tracked-change queries, plus
        /// postSecondaryInstitutionId as an int? placed before snapshotIdentifier. To pass only a
        /// snapshot, name the argument, as in GetPostSecondaryInstitutions(snapshotIdentifier: s).
        /// Otherwise a positional call has to supply all six earlier slots.
        /// </summary>
        List<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch comes before snapshotIdentifier and both are strings, so a positional second
        /// argument always binds to ifNoneMatch. Setting only the snapshot needs
        /// GetPostSecondaryInstitutionsById(id, null, s) or a named argument.
        /// </summary>
        RalvoBexPostSecondaryInstitution GetPostSecondaryInstitutionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list, in the same order, as DeletesPostSecondaryInstitutions.
        /// Only the element type of the returned list differs, so a call written for one query
        /// matches the other argument for argument.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange> KeyChangesPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model object is the only input: unlike the Put form, there is no id argument and no
        /// ifMatch.
        /// </summary>
        void PostpostSecondaryInstitution (RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        ApiResponse<Object> PostpostSecondaryInstitutionWithHttpInfo (RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        /// <summary>
        /// Takes the id as a separate argument ahead of the body object, followed by an optional
        /// ifMatch. Nothing in the signature ties that id to any field of the body.
        /// </summary>
        void PutpostSecondaryInstitution (string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        ApiResponse<Object> PutpostSecondaryInstitutionWithHttpInfo (string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Returns a bare Task, so completion is the only result. Awaiting the task is also how a
        /// caller observes any exception raised by the implementation.
        /// </summary>
        System.Threading.Tasks.Task DeletepostSecondaryInstitutionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletepostSecondaryInstitutionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Optional-parameter defaults are compiled into each call site. When a call goes through
        /// this interface, the null defaults declared here apply, not any defaults declared on the
        /// implementing class. Changing a default therefore requires recompiling the callers.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>>> DeletesPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same ordered parameters as the synchronous GetPostSecondaryInstitutions; only
        /// the Task wrapper around the list differs.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryInstitution>>> GetPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>>> KeyChangesPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields no value. PostpostSecondaryInstitutionAsyncWithHttpInfo, on the
        /// next line, is the async form that returns the wrapper.
        /// </summary>
        System.Threading.Tasks.Task PostpostSecondaryInstitutionAsync (RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostpostSecondaryInstitutionAsyncWithHttpInfo (RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        /// <summary>
        /// Takes the same id, body and optional ifMatch as the synchronous Put, in the same order.
        /// </summary>
        System.Threading.Tasks.Task PutpostSecondaryInstitutionAsync (string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutpostSecondaryInstitutionAsyncWithHttpInfo (string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
