/*
 * Declares the client contract for discipline actions: delete by id, list deletions, list, get by
 * id, list key changes, create and replace, each in a plain form and a WithHttpInfo form. A
 * synchronous region and an asynchronous region mirror each other. The WithHttpInfo forms wrap
 * their result in ApiResponse, and the plain forms return the bare list or item, or nothing for
 * delete, create and replace. Implementers must also satisfy IApiAccessor. Callers holding this
 * interface get the default values written here, whatever an implementing class declares.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations on disciplineActions, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IDisciplineActionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a required string id and an optional ifMatch. Unlike the read operations, delete
        /// has no snapshotIdentifier.
        /// </summary>
        void DeleteDisciplineActionById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineActionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Lists deletions. The paging and change-version arguments come first and
        /// snapshotIdentifier last, the same order used by each list method here.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionDelete> DeletesDisciplineActions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only two resource filters sit between totalCount and snapshotIdentifier: studentUniqueId
        /// (string) and responsibilitySchoolId (int?). For example, GetDisciplineActions(0, 25,
        /// responsibilitySchoolId: 10) asks for offset 0 and limit 25 with only the school filter
        /// set.
        /// </summary>
        List<RalvoBexDisciplineAction> GetDisciplineActions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, int? responsibilitySchoolId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its argument list must match GetDisciplineActions exactly, so that callers can switch
        /// between the plain and wrapped forms without reordering arguments.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineAction>> GetDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, int? responsibilitySchoolId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch is an optional string separate from the ifMatch taken by delete and put;
        /// both default to null.
        /// </summary>
        RalvoBexDisciplineAction GetDisciplineActionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineAction> GetDisciplineActionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters as DeletesDisciplineActions; the result differs only in its
        /// element type, TrackedChangesRalvoBexDisciplineActionKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionKeyChange> KeyChangesDisciplineActions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body, with no separate id and no ifMatch.
        /// </summary>
        void PostDisciplineAction (RalvoBexDisciplineAction disciplineAction);
        ApiResponse<Object> PostDisciplineActionWithHttpInfo (RalvoBexDisciplineAction disciplineAction);
        /// <summary>
        /// Replace passes id apart from disciplineAction, so the signature does not link the two;
        /// ifMatch is optional.
        /// </summary>
        void PutDisciplineAction (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        ApiResponse<Object> PutDisciplineActionWithHttpInfo (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Async twin of DeleteDisciplineActionById with the same parameters and defaults. Its
        /// plain Task signals only completion or failure.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineActionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>> DeletesDisciplineActionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the same list type as the synchronous GetDisciplineActions.
        /// studentUniqueId and responsibilitySchoolId keep their positions, so a change to one form
        /// must be repeated in all four.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineAction>> GetDisciplineActionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, int? responsibilitySchoolId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineAction>>> GetDisciplineActionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, int? responsibilitySchoolId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisciplineAction> GetDisciplineActionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineAction>> GetDisciplineActionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>> KeyChangesDisciplineActionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this plain Task returns no value. A failure shows up as the exception rethrown
        /// by await.
        /// </summary>
        System.Threading.Tasks.Task PostDisciplineActionAsync (RalvoBexDisciplineAction disciplineAction);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionAsyncWithHttpInfo (RalvoBexDisciplineAction disciplineAction);
        System.Threading.Tasks.Task PutDisciplineActionAsync (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;Object&gt;&gt;, so the awaited wrapper carries no typed
        /// payload, as in the synchronous PutDisciplineActionWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionAsyncWithHttpInfo (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
