/*
 * Declares the contract for idea event operations in the same four-shape pattern as the graduation
 * plan interface: plain synchronous, synchronous wrapped in ApiResponse<T>, and asynchronous
 * versions of both. The members of one operation share an identical parameter list, so edits must
 * be made to all of them together. Filter parameters are nullable with null defaults, and the list
 * query accepts both offset/limit and pageToken/pageSize paging. Partition queries return the same
 * InlineResponse200 type used elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Implementers must supply all 32 members here along with those of IApiAccessor; changing a
    /// signature breaks every implementing class.
    /// </summary>
    public interface IIdeaEventsApi: IApiAccessor
    {
        /// <summary>
        /// Removes one event by id, with an optional ifMatch string that defaults to null; the
        /// WithHttpInfo form returns ApiResponse&lt;Object&gt; instead of void.
        /// </summary>
        void DeleteIdeaEventById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteIdeaEventByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Pages tracked delete records by offset and limit within an optional minChangeVersion to
        /// maxChangeVersion range, using the same six parameters as KeyChangesIdeaEvents.
        /// </summary>
        List<TrackedChangesNeIdeaEventDelete> DeletesIdeaEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesNeIdeaEventDelete>> DeletesIdeaEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// After the paging arguments come event filters, including ideaEventID and a separate id,
        /// plus beginDate and endDate as nullable DateTime values. Runs of adjacent string
        /// parameters (ideaEventDescriptor and ideaEventID, then studentUniqueId,
        /// eventComplianceDescriptor and eventReasonDescriptor) mean a misplaced positional
        /// argument still compiles, so named arguments are the reliable way to call this.
        /// </summary>
        List<NeIdeaEvent> GetIdeaEvents (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<NeIdeaEvent>> GetIdeaEventsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Looks up a single event by id, with optional ifNoneMatch and useSnapshot values.
        /// </summary>
        NeIdeaEvent GetIdeaEventsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<NeIdeaEvent> GetIdeaEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses a single number argument in place of any paging values and drops totalCount, but
        /// otherwise repeats the GetIdeaEvents filters in the same order.
        /// </summary>
        InlineResponse200 GetIdeaEventsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetIdeaEventsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Mirrors DeletesIdeaEvents parameter for parameter but returns key change records.
        /// </summary>
        List<TrackedChangesNeIdeaEventKeyChange> KeyChangesIdeaEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>> KeyChangesIdeaEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation accepts only the event object, while PutIdeaEvent also needs the id and an
        /// optional ifMatch.
        /// </summary>
        void PostIdeaEvent (NeIdeaEvent ideaEvent);
        ApiResponse<Object> PostIdeaEventWithHttpInfo (NeIdeaEvent ideaEvent);
        void PutIdeaEvent (string id, NeIdeaEvent ideaEvent, string ifMatch = null);
        ApiResponse<Object> PutIdeaEventWithHttpInfo (string id, NeIdeaEvent ideaEvent, string ifMatch = null);
        /// <summary>
        /// The asynchronous members below match the synchronous ones above one for one, returning
        /// Task for void results and Task&lt;T&gt; otherwise.
        /// </summary>
        Task DeleteIdeaEventByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteIdeaEventByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesNeIdeaEventDelete>> DeletesIdeaEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesNeIdeaEventDelete>>> DeletesIdeaEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Carries the full GetIdeaEvents parameter list, so the same care with same-typed
        /// neighbouring arguments applies.
        /// </summary>
        Task<List<NeIdeaEvent>> GetIdeaEventsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<List<NeIdeaEvent>>> GetIdeaEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        Task<NeIdeaEvent> GetIdeaEventsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<NeIdeaEvent>> GetIdeaEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetIdeaEventsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetIdeaEventsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null);
        Task<List<TrackedChangesNeIdeaEventKeyChange>> KeyChangesIdeaEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>>> KeyChangesIdeaEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostIdeaEventAsync (NeIdeaEvent ideaEvent);
        Task<ApiResponse<Object>> PostIdeaEventAsyncWithHttpInfo (NeIdeaEvent ideaEvent);
        Task PutIdeaEventAsync (string id, NeIdeaEvent ideaEvent, string ifMatch = null);
        Task<ApiResponse<Object>> PutIdeaEventAsyncWithHttpInfo (string id, NeIdeaEvent ideaEvent, string ifMatch = null);
    }
}
