/*
 * Declares the client contract for staff absence events. It has the same eight operations as the
 * other resource interfaces: single delete, deleted-item feed, filtered listing, fetch by id,
 * partition lookup, key-change feed, create and replace. Each operation comes as a blocking call,
 * a blocking WithHttpInfo call that wraps its result in ApiResponse, and Task-returning versions
 * of both. It differs from the source-dimension contract only in its model types and in its filter
 * fields, which include a date, a staff identifier and a fractional hour count. An implementer
 * must supply all 32 members.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementer must cover that contract as well. All trailing
    /// parameters are nullable with a default of null, so callers can skip any filter by omitting
    /// it.
    /// </summary>
    public interface IStaffAbsenceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Needs the id, and ifMatch is optional. The void form discards the response, and the
        /// WithHttpInfo form that follows returns it as ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStaffAbsenceEventById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffAbsenceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Gives tracked-change delete records instead of absence events. No argument is required,
        /// so with every value left null no offset, limit or change-version bound is passed.
        /// </summary>
        List<TrackedChangesRalvoBexStaffAbsenceEventDelete> DeletesStaffAbsenceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventDelete>> DeletesStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the longest parameter list in the interface. It combines two paging styles, offset
        /// with limit and pageToken with pageSize, with change-version bounds and five field
        /// filters. eventDate is DateTime?, hoursAbsent is double?, and the other filters are
        /// strings, so a filter value of the wrong type fails to compile rather than failing at run
        /// time.
        /// </summary>
        List<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEvents(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches a single event by its required id. ifNoneMatch is the only conditional argument
        /// that any read member accepts, and useSnapshot is optional as on the other reads.
        /// </summary>
        RalvoBexStaffAbsenceEvent GetStaffAbsenceEventsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Repeats the field filters and change-version bounds of GetStaffAbsenceEvents, but it
        /// swaps every paging argument for a single nullable number and drops totalCount. It
        /// returns InlineResponse200, not a list of events.
        /// </summary>
        InlineResponse200 GetStaffAbsenceEventsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetStaffAbsenceEventsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same six parameters as DeletesStaffAbsenceEvents and differs only in the
        /// returned element type. The same offset, limit and version bounds can therefore walk both
        /// feeds.
        /// </summary>
        List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange> KeyChangesStaffAbsenceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange>> KeyChangesStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes the model alone. The replace member below takes the id separately from the
        /// body and adds an optional ifMatch.
        /// </summary>
        void PostStaffAbsenceEvent(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        ApiResponse<Object> PostStaffAbsenceEventWithHttpInfo(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        void PutStaffAbsenceEvent(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        ApiResponse<Object> PutStaffAbsenceEventWithHttpInfo(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        /// <summary>
        /// Each asynchronous member mirrors a synchronous one with identical parameters and
        /// defaults. A void result becomes a bare Task and any other result becomes Task&lt;T&gt;,
        /// so results and response wrappers are available only after awaiting.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffAbsenceEventByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffAbsenceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffAbsenceEventDelete>> DeletesStaffAbsenceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventDelete>>> DeletesStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffAbsenceEvent>>> GetStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEventsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Like its synchronous counterpart, this partition call has no offset, limit, pageToken or
        /// pageSize. The only sizing argument it takes is the nullable number.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetStaffAbsenceEventsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStaffAbsenceEventsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange>> KeyChangesStaffAbsenceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange>>> KeyChangesStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostStaffAbsenceEventAsync(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffAbsenceEventAsyncWithHttpInfo(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        System.Threading.Tasks.Task PutStaffAbsenceEventAsync(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffAbsenceEventAsyncWithHttpInfo(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
    }
}
