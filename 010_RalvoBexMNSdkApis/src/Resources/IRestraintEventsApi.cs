/*
 * Declares the client contract for restraint events: seven operations, each in plain and
 * WithHttpInfo forms, mirrored across a synchronous and an asynchronous region. The list operation
 * has the widest filter set in these interfaces. Its filters mix strings, an int?, a double? and a
 * DateTime?, each defaulting to null so that callers set only the ones they need. Implementers
 * must also satisfy IApiAccessor, and defaults written here are the ones callers through the
 * interface receive.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations on restraintEvents, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IRestraintEventsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a required string id and an optional ifMatch; unlike the reads, delete has no
        /// snapshotIdentifier.
        /// </summary>
        void DeleteRestraintEventById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteRestraintEventByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Uses the shared order of offset, limit, minChangeVersion, maxChangeVersion, totalCount
        /// and then snapshotIdentifier. DeletesRestraintEvents(0, 50) sets only the first page
        /// window.
        /// </summary>
        List<TrackedChangesRalvoBexRestraintEventDelete> DeletesRestraintEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// After totalCount come eight optional parameters, seven filters followed by
        /// snapshotIdentifier. Four filters are strings (code, studentUniqueId, id,
        /// constantRestraintTimeRangeDescriptor), and snapshotIdentifier is a string too, so
        /// positional calls can silently swap them. Naming arguments avoids this, as in
        /// GetRestraintEvents(schoolId: 3, eventDuration: 1.5).
        /// </summary>
        List<RalvoBexRestraintEvent> GetRestraintEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? schoolId = null, string studentUniqueId = null, double? eventDuration = null, DateTime? eventDate = null, string id = null, string constantRestraintTimeRangeDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the exact parameter order of GetRestraintEvents. The nullable types let an
        /// omitted eventDuration or eventDate stay null instead of becoming 0 or default(DateTime).
        /// </summary>
        ApiResponse<List<RalvoBexRestraintEvent>> GetRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? schoolId = null, string studentUniqueId = null, double? eventDuration = null, DateTime? eventDate = null, string id = null, string constantRestraintTimeRangeDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item id is required here, while the id filter on GetRestraintEvents is
        /// optional; both are strings.
        /// </summary>
        RalvoBexRestraintEvent GetRestraintEventsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexRestraintEvent> GetRestraintEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its full parameter list with DeletesRestraintEvents; only the element type,
        /// TrackedChangesRalvoBexRestraintEventKeyChange, differs.
        /// </summary>
        List<TrackedChangesRalvoBexRestraintEventKeyChange> KeyChangesRestraintEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only restraintEvent, with no separate id or ifMatch.
        /// </summary>
        void PostRestraintEvent (RalvoBexRestraintEvent restraintEvent);
        ApiResponse<Object> PostRestraintEventWithHttpInfo (RalvoBexRestraintEvent restraintEvent);
        /// <summary>
        /// Replace passes id and restraintEvent separately, so they are not tied together by this
        /// signature; ifMatch is optional.
        /// </summary>
        void PutRestraintEvent (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
        ApiResponse<Object> PutRestraintEventWithHttpInfo (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member matches its synchronous counterpart's parameters and defaults. A plain
        /// Task only signals completion, or rethrows a failure when awaited.
        /// </summary>
        System.Threading.Tasks.Task DeleteRestraintEventByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteRestraintEventByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>> DeletesRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields List&lt;RalvoBexRestraintEvent&gt; and takes the same thirteen
        /// parameters in the same order as the synchronous list call.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexRestraintEvent>> GetRestraintEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? schoolId = null, string studentUniqueId = null, double? eventDuration = null, DateTime? eventDate = null, string id = null, string constantRestraintTimeRangeDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRestraintEvent>>> GetRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? schoolId = null, string studentUniqueId = null, double? eventDuration = null, DateTime? eventDate = null, string id = null, string constantRestraintTimeRangeDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexRestraintEvent> GetRestraintEventsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRestraintEvent>> GetRestraintEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>> KeyChangesRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Plain Task with no result; use PostRestraintEventAsyncWithHttpInfo to get the wrapper.
        /// </summary>
        System.Threading.Tasks.Task PostRestraintEventAsync (RalvoBexRestraintEvent restraintEvent);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostRestraintEventAsyncWithHttpInfo (RalvoBexRestraintEvent restraintEvent);
        System.Threading.Tasks.Task PutRestraintEventAsync (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
        /// <summary>
        /// The awaited ApiResponse&lt;Object&gt; carries no typed payload, matching
        /// PutRestraintEventWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutRestraintEventAsyncWithHttpInfo (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
