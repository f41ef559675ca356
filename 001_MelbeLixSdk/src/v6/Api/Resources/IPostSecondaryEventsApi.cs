/*
 * Declares the client contract for post-secondary event records, with seven operations: delete one
 * by id, list deletion entries, list and filter records, fetch one by id, list key-change entries,
 * create, and replace. Each operation appears four times. There is a synchronous call returning
 * just the payload (or void), a WithHttpInfo twin returning ApiResponse wrapping that same payload
 * type, and Task-based async forms of both. Every argument except id and the request body is a
 * nullable type defaulting to null, so callers pass only the filters they need. The interface
 * extends IApiAccessor, so implementers must meet that contract too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// An implementation must supply all 28 members below plus whatever IApiAccessor requires, so
    /// adding a member here forces every implementer to change with it.
    /// </summary>
    public interface IPostSecondaryEventsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch defaults to null, so a one-argument call compiles. This
        /// form gives nothing back; the WithHttpInfo twin below returns ApiResponse&lt;object&gt;
        /// for the same arguments.
        /// </summary>
        void DeletePostSecondaryEventById(string id, string ifMatch = null);
        ApiResponse<object> DeletePostSecondaryEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion-tracking entries rather than event records. offset and limit are int?
        /// while minChangeVersion and maxChangeVersion are long?, so version bounds may go past the
        /// int range; all six arguments default to null.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryEventDelete> DeletesPostSecondaryEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes eleven optional arguments in a fixed order: the five paging and versioning ones
        /// shared with the tracked-change lists, five record filters, then snapshotIdentifier. A
        /// caller filtering by student alone passes studentUniqueId as a named argument and leaves
        /// the other ten null; a positional call must follow this order exactly.
        /// </summary>
        List<RalvoBexPostSecondaryEvent> GetPostSecondaryEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, whereas delete and put take ifMatch. id has no default, and the
        /// result is one record rather than a list.
        /// </summary>
        RalvoBexPostSecondaryEvent GetPostSecondaryEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six-parameter list and defaults as DeletesPostSecondaryEvents; only the element
        /// type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryEventKeyChange> KeyChangesPostSecondaryEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body, with no id and no ifMatch, unlike PutPostSecondaryEvent,
        /// which requires the id alongside the body.
        /// </summary>
        void PostPostSecondaryEvent(RalvoBexPostSecondaryEvent postSecondaryEvent);
        ApiResponse<object> PostPostSecondaryEventWithHttpInfo(RalvoBexPostSecondaryEvent postSecondaryEvent);
        void PutPostSecondaryEvent(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        ApiResponse<object> PutPostSecondaryEventWithHttpInfo(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        /// <summary>
        /// The async forms start here. Each keeps the parameters and defaults of its synchronous
        /// twin, returning Task where that returns void and Task&lt;T&gt; where it returns T.
        /// </summary>
        Task DeletePostSecondaryEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePostSecondaryEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>>> DeletesPostSecondaryEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexPostSecondaryEvent>>> GetPostSecondaryEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>>> KeyChangesPostSecondaryEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostPostSecondaryEventAsync(RalvoBexPostSecondaryEvent postSecondaryEvent);
        Task<ApiResponse<object>> PostPostSecondaryEventAsyncWithHttpInfo(RalvoBexPostSecondaryEvent postSecondaryEvent);
        Task PutPostSecondaryEventAsync(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        Task<ApiResponse<object>> PutPostSecondaryEventAsyncWithHttpInfo(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
    }
}
