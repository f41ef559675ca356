/*
 * Defines the client contract for staff absence events as seven operations named Delete, Deletes,
 * Get, GetById, KeyChanges, Post and Put. Each comes as a plain call and as a WithHttpInfo call
 * that wraps the result in ApiResponse from MelbeLix.Sdk.Client, and the whole set of 14 is then
 * repeated with Task return types. Record and tracked-change models come from
 * MelbeLix.Sdk.v6.Models.Resources. Optional arguments are nullable types defaulting to null, so
 * callers can supply any subset of them.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Resources;
using MelbeLix.Sdk.Client;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffAbsenceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing. The WithHttpInfo twin below returns ApiResponse&lt;object&gt; and is
        /// the only synchronous variant of this call that exposes a result.
        /// </summary>
        void DeleteStaffAbsenceEventById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStaffAbsenceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Results are lists of TrackedChangesRalvoBexStaffAbsenceEventDelete. This is a different
        /// model from the RalvoBexStaffAbsenceEvent returned by the Get calls, so deletion entries
        /// can't be used where full records are expected.
        /// </summary>
        List<TrackedChangesRalvoBexStaffAbsenceEventDelete> DeletesStaffAbsenceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventDelete>> DeletesStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes twelve optional arguments of mixed types: eventDate is DateTime?, hoursAbsent is
        /// double?, and absenceEventCategoryDescriptor, staffUniqueId, absenceEventReason, id and
        /// snapshotIdentifier are strings. A call such as GetStaffAbsenceEvents(staffUniqueId:
        /// "s1", hoursAbsent: 2.5) supplies two filters and leaves the other ten null.
        /// </summary>
        List<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up a single record. Both ifNoneMatch and snapshotIdentifier may be omitted, which
        /// leaves id as the only required input.
        /// </summary>
        RalvoBexStaffAbsenceEvent GetStaffAbsenceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same parameter list as DeletesStaffAbsenceEvents, including the long?
        /// change-version bounds, but returns a distinct key-change element type.
        /// </summary>
        List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange> KeyChangesStaffAbsenceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange>> KeyChangesStaffAbsenceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostStaffAbsenceEvent(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        ApiResponse<object> PostStaffAbsenceEventWithHttpInfo(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        /// <summary>
        /// The id is passed separately from the body, so nothing in the signature requires it to
        /// match any identifier held inside staffAbsenceEvent.
        /// </summary>
        void PutStaffAbsenceEvent(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        ApiResponse<object> PutStaffAbsenceEventWithHttpInfo(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        Task DeleteStaffAbsenceEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStaffAbsenceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStaffAbsenceEventDelete>> DeletesStaffAbsenceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventDelete>>> DeletesStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors GetStaffAbsenceEvents argument for argument, and its Task result carries the
        /// same list type.
        /// </summary>
        Task<List<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStaffAbsenceEvent>>> GetStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string absenceEventCategoryDescriptor = null, DateTime? eventDate = null, string staffUniqueId = null, string absenceEventReason = null, double? hoursAbsent = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexStaffAbsenceEvent> GetStaffAbsenceEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStaffAbsenceEvent>> GetStaffAbsenceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange>> KeyChangesStaffAbsenceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffAbsenceEventKeyChange>>> KeyChangesStaffAbsenceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostStaffAbsenceEventAsync(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        Task<ApiResponse<object>> PostStaffAbsenceEventAsyncWithHttpInfo(RalvoBexStaffAbsenceEvent staffAbsenceEvent);
        Task PutStaffAbsenceEventAsync(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
        Task<ApiResponse<object>> PutStaffAbsenceEventAsyncWithHttpInfo(string id, RalvoBexStaffAbsenceEvent staffAbsenceEvent, string ifMatch = null);
    }
}
