/*
 * Declares the SDK contract for idea event records, using the same four-variant pattern as the
 * other resource interfaces: synchronous or Task-based, each as a plain call or a WithHttpInfo
 * call returning ApiResponse. It needs the System import because the list and partition queries
 * filter on DateTime values. Change-tracking queries return typed lists of deletion and key-change
 * records, and partition queries return the shared InlineResponse200. Every optional argument
 * defaults to null so callers can omit it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Mirrors IGraduationPlansApi member for member, with 32 members. Only the model types, names
    /// and filter arguments differ, so a change to one interface's shape usually needs the same
    /// change in the other.
    /// </summary>
    public interface IIdeaEventsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void; use DeleteIdeaEventByIdWithHttpInfo to get the ApiResponse&lt;object&gt;
        /// for the same call.
        /// </summary>
        void DeleteIdeaEventById(string id, string ifMatch = null);
        ApiResponse<object> DeleteIdeaEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages with offset and limit only, not page tokens, and yields
        /// TrackedChangesNeIdeaEventDelete items.
        /// </summary>
        List<TrackedChangesNeIdeaEventDelete> DeletesIdeaEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesNeIdeaEventDelete>> DeletesIdeaEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Unlike the graduation plan list, this one filters by student and by date.
        /// studentUniqueId is a string, and beginDate and endDate are nullable DateTime.
        /// ideaEventID is a filter of its own, separate from the id argument near the end. Both
        /// paging styles, offset/limit and pageToken/pageSize, are accepted.
        /// </summary>
        List<NeIdeaEvent> GetIdeaEvents(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<NeIdeaEvent>> GetIdeaEventsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the id plus an optional ifNoneMatch. Writes use ifMatch instead.
        /// </summary>
        NeIdeaEvent GetIdeaEventsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<NeIdeaEvent> GetIdeaEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes number instead of paging arguments. It carries all ten filters of the list query,
        /// from ideaEventDescriptor through id, and then useSnapshot.
        /// </summary>
        InlineResponse200 GetIdeaEventsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetIdeaEventsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same arguments as DeletesIdeaEvents and yields
        /// TrackedChangesNeIdeaEventKeyChange records.
        /// </summary>
        List<TrackedChangesNeIdeaEventKeyChange> KeyChangesIdeaEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>> KeyChangesIdeaEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the NeIdeaEvent model; no id or ifMatch is passed on create.
        /// </summary>
        void PostIdeaEvent(NeIdeaEvent ideaEvent);
        ApiResponse<object> PostIdeaEventWithHttpInfo(NeIdeaEvent ideaEvent);
        /// <summary>
        /// Takes the id separately from the model, with an optional ifMatch of the same kind
        /// DeleteIdeaEventById accepts.
        /// </summary>
        void PutIdeaEvent(string id, NeIdeaEvent ideaEvent, string ifMatch = null);
        ApiResponse<object> PutIdeaEventWithHttpInfo(string id, NeIdeaEvent ideaEvent, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms start here. Each keeps the parameter list and defaults of its
        /// synchronous partner above.
        /// </summary>
        Task DeleteIdeaEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteIdeaEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesNeIdeaEventDelete>> DeletesIdeaEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesNeIdeaEventDelete>>> DeletesIdeaEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Same two paging styles and DateTime filters as GetIdeaEvents, returned as a Task.
        /// </summary>
        Task<List<NeIdeaEvent>> GetIdeaEventsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<List<NeIdeaEvent>>> GetIdeaEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        Task<NeIdeaEvent> GetIdeaEventsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<NeIdeaEvent>> GetIdeaEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the shared InlineResponse200 wrapped in a Task, not a list of events.
        /// </summary>
        Task<InlineResponse200> GetIdeaEventsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetIdeaEventsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        Task<List<TrackedChangesNeIdeaEventKeyChange>> KeyChangesIdeaEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>>> KeyChangesIdeaEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostIdeaEventAsync(NeIdeaEvent ideaEvent);
        Task<ApiResponse<object>> PostIdeaEventAsyncWithHttpInfo(NeIdeaEvent ideaEvent);
        /// <summary>
        /// This is the last member. Its wrapper form follows the pattern used throughout: the
        /// WithHttpInfo suffix comes after Async.
        /// </summary>
        Task PutIdeaEventAsync(string id, NeIdeaEvent ideaEvent, string ifMatch = null);
        Task<ApiResponse<object>> PutIdeaEventAsyncWithHttpInfo(string id, NeIdeaEvent ideaEvent, string ifMatch = null);
    }
}
