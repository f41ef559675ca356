/*
 * Declares the contract for session records in the same shape as the section interfaces. It has a
 * single-record delete, read, create and replace, a list read with fourteen optional parameters,
 * and TrackedChanges delete and key-change list reads. Each operation has synchronous and
 * Task-returning async forms, each with a WithHttpInfo variant returning ApiResponse.
 */
using System;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Twenty-eight members plus IApiAccessor's must be implemented: seven operations, four forms
    /// each, to be kept in step when any signature changes.
    /// </summary>
    public interface ISessionsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch optional; no value is returned except through the
        /// WithHttpInfo form.
        /// </summary>
        void DeleteSessionById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteSessionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging values are int? and the change-version bounds long?, all defaulting to null,
        /// which the types keep distinct from zero.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete> DeletesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// beginDate and endDate are adjacent DateTime? parameters and schoolId, schoolYear and
        /// totalInstructionalDays are all int?, so positional arguments can swap silently; named
        /// arguments avoid it. A null totalInstructionalDays stays distinct from zero.
        /// </summary>
        System.Collections.Generic.List<RalvoBexSession> GetSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, int? schoolId = null, int? schoolYear = null, string termDescriptor = null, System.DateTime? beginDate = null, System.DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexSession>> GetSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, int? schoolId = null, int? schoolYear = null, string termDescriptor = null, System.DateTime? beginDate = null, System.DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        /// <summary>
        /// GetSessionsById("a", "b") binds "b" to ifNoneMatch, not snapshotIdentifier, because of
        /// parameter order.
        /// </summary>
        RalvoBexSession GetSessionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexSession> GetSessionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange> KeyChangesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the session object, with no id or ifMatch.
        /// </summary>
        void PostSession(RalvoBexSession session);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostSessionWithHttpInfo (RalvoBexSession session);
        /// <summary>
        /// Both id and the session object are required; ifMatch is optional and last.
        /// </summary>
        void PutSession(string id, RalvoBexSession session, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutSessionWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null);
        /// <summary>
        /// The async members repeat the synchronous signatures above in order, returning Task for
        /// void operations.
        /// </summary>
        global::System.Threading.Tasks.Task DeleteSessionByIdAsync(string id, string ifMatch = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteSessionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        global::System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>>> DeletesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the same fourteen parameters in the same order as GetSessions so callers can
        /// move between sync and async without changes.
        /// </summary>
        global::System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexSession>> GetSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, int? schoolId = null, int? schoolYear = null, string termDescriptor = null, System.DateTime? beginDate = null, System.DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexSession>>> GetSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, int? schoolId = null, int? schoolYear = null, string termDescriptor = null, System.DateTime? beginDate = null, System.DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<RalvoBexSession> GetSessionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexSession>> GetSessionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>>> KeyChangesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task PostSessionAsync(RalvoBexSession session);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostSessionAsyncWithHttpInfo (RalvoBexSession session);
        /// <summary>
        /// The async replace requires id and the session object; the Task carries no result except
        /// through the WithHttpInfo form.
        /// </summary>
        global::System.Threading.Tasks.Task PutSessionAsync(string id, RalvoBexSession session, string ifMatch = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutSessionAsyncWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null);
    }
}
