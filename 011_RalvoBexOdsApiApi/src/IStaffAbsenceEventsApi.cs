/*
 * Declares a client contract for RalvoBexStaffAbsenceEvent records with six operations: delete one
 * by id, list DeletedResource entries, list events with filters, fetch one by id, post a new one
 * and put a replacement. Every operation has a plain form and a WithHttpInfo form that wraps its
 * result in ApiResponse. Both forms are repeated as Task-returning async methods that take the
 * same parameters. Nothing here carries state or demands a call order.
 */
namespace RalvoBex.OdsApi.Api
{
    using System;
    using RalvoBex.OdsApi.Client;
    using RalvoBex.OdsApi.Model;
    /// <summary>
    /// As an IApiAccessor, an implementation must supply that interface's members as well as the 24
    /// declared here.
    /// </summary>
    public interface IStaffAbsenceEventsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so to the implementation, omitting it and passing null are the
        /// same.
        /// </summary>
        void DeleteStaffAbsenceEventById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffAbsenceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts only offset, limit, the two long? change-version bounds and snapshotIdentifier;
        /// none of the event filters from the Get list applies here.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesStaffAbsenceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes twelve optional parameters of mixed types: eventDate is DateTime?, hoursAbsent is
        /// double?, and id is a string filter separate from the by-id lookup. Named arguments avoid
        /// counting positions; for example, GetStaffAbsenceEvents(staffUniqueId: "S1", hoursAbsent:
        /// 7.5) leaves the other ten null.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, System.DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, System.DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and snapshotIdentifier stay null unless given.
        /// </summary>
        RalvoBexStaffAbsenceEvent GetStaffAbsenceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostStaffAbsenceEvent(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        ApiResponse<Object> PostStaffAbsenceEventWithHttpInfo(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        /// <summary>
        /// Unlike Post, Put takes the id as its own argument ahead of the body, with ifMatch
        /// optional and last.
        /// </summary>
        void PutStaffAbsenceEvent(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        ApiResponse<Object> PutStaffAbsenceEventWithHttpInfo(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        /// <summary>
        /// Async members mirror the sync signatures exactly and take no CancellationToken, so
        /// cancellation is not available through this interface.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffAbsenceEventByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffAbsenceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesStaffAbsenceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, System.DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStaffAbsenceEvent>>> GetStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, System.DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffAbsenceEventAsync(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        /// <summary>
        /// For operations without a payload, the async WithHttpInfo form completes with
        /// ApiResponse&lt;Object&gt;, while the plain form completes with no value.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffAbsenceEventAsyncWithHttpInfo(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        System.Threading.Tasks.Task PutStaffAbsenceEventAsync(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffAbsenceEventAsyncWithHttpInfo(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
    }
}
