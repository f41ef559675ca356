/*
 * Declares the client contract for sessions as fourteen synchronous and fourteen asynchronous
 * bodiless signatures, using the Resources models namespace. Seven operations each appear as a
 * plain call, an ApiResponse<T> WithHttpInfo call, and async Task forms of both. The session
 * query's schoolId, schoolYear and sessionName filters appear with the same names and types in the
 * section query of ISectionsApi, so values read from one can be passed to the other.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on sessions, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface ISessionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a string id and an optional ifMatch and returns nothing;
        /// DeletesessionByIdWithHttpInfo returns the wrapper.
        /// </summary>
        void DeletesessionById (string id, string ifMatch = null);
        /// <summary>
        /// Typed ApiResponse&lt;Object&gt; as the delete declares no payload type.
        /// </summary>
        ApiResponse<Object> DeletesessionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every argument defaults to null, so DeletesSessions() is a valid call with no filters
        /// set.
        /// </summary>
        List<TrackedChangesRalvoBexSessionDelete> DeletesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// schoolId and schoolYear are adjacent int? parameters, so transposing them positionally
        /// compiles silently; named arguments avoid this. GetSessions(schoolId: 3, schoolYear: 0)
        /// passes an explicit 0 for the year rather than leaving it null.
        /// </summary>
        List<RalvoBexSession> GetSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same ten parameters, in the same order, as GetSessions, with the list wrapped in
        /// ApiResponse&lt;List&lt;RalvoBexSession&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexSession>> GetSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id plus two optional strings, ifNoneMatch then snapshotIdentifier.
        /// </summary>
        RalvoBexSession GetSessionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSession> GetSessionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as DeletesSessions, returning key-change records instead.
        /// </summary>
        List<TrackedChangesRalvoBexSessionKeyChange> KeyChangesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the session object, with no id or ifMatch argument.
        /// </summary>
        void Postsession (RalvoBexSession session);
        ApiResponse<Object> PostsessionWithHttpInfo (RalvoBexSession session);
        /// <summary>
        /// Takes the id separately from the session body, with an optional trailing ifMatch.
        /// </summary>
        void Putsession (string id, RalvoBexSession session, string ifMatch = null);
        ApiResponse<Object> PutsessionWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Returns a bare Task; awaiting it yields no value and rethrows any implementation
        /// exception.
        /// </summary>
        System.Threading.Tasks.Task DeletesessionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletesessionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSessionDelete>>> DeletesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors GetSessions exactly, wrapping the list in a Task.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSession>> GetSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSession>>> GetSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSession> GetSessionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSession>> GetSessionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>>> KeyChangesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaited Task yields nothing; PostsessionAsyncWithHttpInfo is the form that returns
        /// the wrapper.
        /// </summary>
        System.Threading.Tasks.Task PostsessionAsync (RalvoBexSession session);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostsessionAsyncWithHttpInfo (RalvoBexSession session);
        /// <summary>
        /// Same id, body and optional ifMatch as Putsession.
        /// </summary>
        System.Threading.Tasks.Task PutsessionAsync (string id, RalvoBexSession session, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutsessionAsyncWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
