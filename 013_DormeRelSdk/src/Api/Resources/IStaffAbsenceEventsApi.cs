/*
 * Declares the client contract for staff absence event resources, with the same eight operations
 * and the same four-way layout (sync, sync "WithHttpInfo", async, async "WithHttpInfo") as
 * ISourceDimensionsApi. Only the model types and the filter arguments differ. The list and
 * partitions calls take five resource-specific filters in the same order, and these include typed
 * filters (DateTime? eventDate, double? hoursAbsent) alongside strings. Id and body aside, every
 * argument is nullable with a null default, so a maintainer editing one signature has to mirror it
 * in its three sibling forms.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    /// <summary>
    /// Shares IApiAccessor as its base with ISourceDimensionsApi, so both can be held through that
    /// common type.
    /// </summary>
    public interface IStaffAbsenceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Needs an id, with an optional ifMatch; the void form hides the ApiResponse&lt;Object&gt;
        /// returned by the next line's twin.
        /// </summary>
        void DeleteStaffAbsenceEventById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffAbsenceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Same six-argument list as KeyChangesStaffAbsenceEvents: offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount, useSnapshot. The result element type is
        /// TrackedChangesRalvoBexStaffAbsenceEventDelete rather than the resource model.
        /// </summary>
        List<TrackedChangesRalvoBexStaffAbsenceEventDelete> DeletesStaffAbsenceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventDelete>> DeletesStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Fourteen optional arguments. First come paging and change tracking (offset, limit,
        /// pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount). Then come the
        /// filters absenceEventCategoryDescriptor, eventDate, staffUniqueId, absenceEventReason,
        /// hoursAbsent and id, then useSnapshot. Because eventDate is DateTime? and hoursAbsent is
        /// double?, a positional call that passes a string in those slots does not compile, but a
        /// reordering among the string filters would compile silently.
        /// </summary>
        List<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEvents(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// ifNoneMatch here versus ifMatch on delete and put; useSnapshot is the only option shared
        /// with the list calls.
        /// </summary>
        RalvoBexStaffAbsenceEvent GetStaffAbsenceEventsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Ten arguments: number replaces offset, limit, pageToken, pageSize and totalCount, and
        /// the remaining change-version window and filters keep the list call's order. It returns
        /// InlineResponse200, the same type as GetSourceDimensionsPartitions.
        /// </summary>
        InlineResponse200 GetStaffAbsenceEventsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetStaffAbsenceEventsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Parameter list identical to DeletesStaffAbsenceEvents; only the element type differs
        /// (KeyChange instead of Delete).
        /// </summary>
        List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange> KeyChangesStaffAbsenceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange>> KeyChangesStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Body only; with no id or ifMatch, unlike PutStaffAbsenceEvent.
        /// </summary>
        void PostStaffAbsenceEvent(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        ApiResponse<Object> PostStaffAbsenceEventWithHttpInfo(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        /// <summary>
        /// The id is passed alongside the body object rather than read from it, and ifMatch is the
        /// last, optional argument.
        /// </summary>
        void PutStaffAbsenceEvent(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        ApiResponse<Object> PutStaffAbsenceEventWithHttpInfo(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        /// <summary>
        /// Async block: each member repeats a sync one above in the same order. Void becomes Task
        /// and T becomes Task&lt;T&gt;, and the suffix order is Async then WithHttpInfo.
        /// </summary>
        Task DeleteStaffAbsenceEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStaffAbsenceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStaffAbsenceEventDelete>> DeletesStaffAbsenceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventDelete>>> DeletesStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Same fourteen parameters in the same order as GetStaffAbsenceEvents; a change to either
        /// must be copied here and to both "WithHttpInfo" forms.
        /// </summary>
        Task<List<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexStaffAbsenceEvent>>> GetStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        Task<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEventsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Same ten parameters as GetStaffAbsenceEventsPartitions, awaited to the same
        /// InlineResponse200.
        /// </summary>
        Task<InlineResponse200> GetStaffAbsenceEventsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetStaffAbsenceEventsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange>> KeyChangesStaffAbsenceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange>>> KeyChangesStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostStaffAbsenceEventAsync(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        Task<ApiResponse<Object>> PostStaffAbsenceEventAsyncWithHttpInfo(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        Task PutStaffAbsenceEventAsync(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        Task<ApiResponse<Object>> PutStaffAbsenceEventAsyncWithHttpInfo(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
    }
}
