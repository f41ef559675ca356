/*
 * Declares the client-side contract for restraint-event resources as seven operations: delete by
 * id, deleted-record listing, filtered list, get by id, key-change listing, create and replace.
 * Each operation comes in four forms. The plain form returns the deserialized body, or nothing.
 * The WithHttpInfo form returns the same result wrapped in ApiResponse<T>, using object as the
 * type argument where the plain form is void. The Async forms return Task versions of both. Every
 * optional argument is nullable and defaults to null, so a caller supplies only the filters it
 * needs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// A class implementing this must provide all 28 members below plus those required by
    /// IApiAccessor, which this interface extends. Changing one signature means changing its
    /// synchronous, WithHttpInfo and both async versions together so the four forms keep matching
    /// parameter lists.
    /// </summary>
    public interface IRestraintEventsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and has no default, while ifMatch is optional, so
        /// DeleteRestraintEventById(id) binds ifMatch to null.
        /// </summary>
        void DeleteRestraintEventById(string id, string ifMatch = null);
        ApiResponse<object> DeleteRestraintEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexRestraintEventDelete records rather than restraint events.
        /// It takes the same six optional arguments, in the same order, as
        /// KeyChangesRestraintEvents.
        /// </summary>
        List<TrackedChangesRalvoBexRestraintEventDelete> DeletesRestraintEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list query shares its first five arguments (offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount) and the trailing snapshotIdentifier with the Deletes and
        /// KeyChanges queries, and puts the resource-specific filters between them. Because every
        /// argument is optional and positional, a call such as GetRestraintEvents(0, 25) sets only
        /// offset and limit. Inserting a new parameter would silently shift positional calls, so
        /// named arguments are the dependable way to pass the later filters.
        /// </summary>
        List<RalvoBexRestraintEvent> GetRestraintEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, int? schoolId = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, System.DateTime? eventDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexRestraintEvent>> GetRestraintEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, int? schoolId = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, System.DateTime? eventDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single RalvoBexRestraintEvent by its required id; ifNoneMatch and
        /// snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexRestraintEvent GetRestraintEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexRestraintEvent> GetRestraintEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same argument list as DeletesRestraintEvents, but each element is a
        /// TrackedChangesRalvoBexRestraintEventKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexRestraintEventKeyChange> KeyChangesRestraintEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body, with no id or ifMatch. PutRestraintEvent below takes the id
        /// first, then the body, then an optional ifMatch.
        /// </summary>
        void PostRestraintEvent(RalvoBexRestraintEvent restraintEvent);
        ApiResponse<object> PostRestraintEventWithHttpInfo(RalvoBexRestraintEvent restraintEvent);
        void PutRestraintEvent(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
        ApiResponse<object> PutRestraintEventWithHttpInfo(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
        /// <summary>
        /// From here each member is the Async twin of one above and has identical parameters.
        /// Awaiting it yields what the synchronous method returns, and a bare Task, matching a void
        /// method, completes with no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteRestraintEventByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteRestraintEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>> DeletesRestraintEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<RalvoBexRestraintEvent>> GetRestraintEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, int? schoolId = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, System.DateTime? eventDate = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRestraintEvent>>> GetRestraintEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, int? schoolId = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, System.DateTime? eventDate = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexRestraintEvent> GetRestraintEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexRestraintEvent>> GetRestraintEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>> KeyChangesRestraintEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostRestraintEventAsync(RalvoBexRestraintEvent restraintEvent);

        System.Threading.Tasks.Task<ApiResponse<object>> PostRestraintEventAsyncWithHttpInfo(RalvoBexRestraintEvent restraintEvent);

        System.Threading.Tasks.Task PutRestraintEventAsync(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutRestraintEventAsyncWithHttpInfo(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
    }
}
