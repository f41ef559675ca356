/*
 * Declares every operation callers can run against section attendance taken event records. There
 * is a single-record delete, read, create and replace, a list read with many optional parameters,
 * and two list reads returning TrackedChanges delete and key-change entries. Each operation comes
 * in four forms: a plain synchronous call, a synchronous WithHttpInfo call that wraps the result
 * in ApiResponse, and Task-returning async versions of both. Operations without a result return
 * void or Task, and their WithHttpInfo forms return ApiResponse<Object>.
 */
using System;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers must supply the twenty-eight members declared here plus whatever IApiAccessor
    /// requires. Each of the seven operations appears in four forms, so adding or changing one
    /// means editing all four signatures to keep them aligned.
    /// </summary>
    public interface ISectionAttendanceTakenEventsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// id has no default and must always be given, while ifMatch is optional and stays null
        /// when omitted; the plain form returns nothing, and its WithHttpInfo twin returns an
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteSectionAttendanceTakenEventById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteSectionAttendanceTakenEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? while the two change-version bounds are long?, so only the
        /// version bounds can carry values above int.MaxValue; being nullable, each can be left
        /// unset, which the type keeps distinct from zero.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexSectionAttendanceTakenEventDelete> DeletesSectionAttendanceTakenEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionAttendanceTakenEventDelete>> DeletesSectionAttendanceTakenEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The sixteen parameters put localCourseCode before sectionIdentifier, the reverse of
        /// GetSections in ISectionsApi, and date and eventDate are both DateTime?, so a positional
        /// call can silently bind a value to the wrong slot; named arguments avoid that.
        /// </summary>
        System.Collections.Generic.List<RalvoBexSectionAttendanceTakenEvent> GetSectionAttendanceTakenEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, System.DateTime? date = null, int? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, System.DateTime? eventDate = null, string id = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexSectionAttendanceTakenEvent>> GetSectionAttendanceTakenEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, System.DateTime? date = null, int? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, System.DateTime? eventDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are both optional strings in that order, so
        /// GetSectionAttendanceTakenEventsById("a", "b") sets ifNoneMatch to "b" and leaves
        /// snapshotIdentifier null; name the argument to pass only a snapshot identifier.
        /// </summary>
        RalvoBexSectionAttendanceTakenEvent GetSectionAttendanceTakenEventsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexSectionAttendanceTakenEvent> GetSectionAttendanceTakenEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters in the same order as DeletesSectionAttendanceTakenEvents;
        /// only the element type of the returned list differs, carrying key-change entries instead
        /// of delete entries.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexSectionAttendanceTakenEventKeyChange> KeyChangesSectionAttendanceTakenEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionAttendanceTakenEventKeyChange>> KeyChangesSectionAttendanceTakenEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the replace operation, create takes only the resource object, with no id argument
        /// and no ifMatch, so everything the call receives is inside that object.
        /// </summary>
        void PostSectionAttendanceTakenEvent(RalvoBexSectionAttendanceTakenEvent sectionAttendanceTakenEvent);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostSectionAttendanceTakenEventWithHttpInfo (RalvoBexSectionAttendanceTakenEvent sectionAttendanceTakenEvent);
        /// <summary>
        /// id and the resource are both required and ifMatch is the optional last argument,
        /// matching the delete-by-id operation's use of ifMatch.
        /// </summary>
        void PutSectionAttendanceTakenEvent(string id, RalvoBexSectionAttendanceTakenEvent sectionAttendanceTakenEvent, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutSectionAttendanceTakenEventWithHttpInfo (string id, RalvoBexSectionAttendanceTakenEvent sectionAttendanceTakenEvent, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones above one for one with identical parameter
        /// lists; a void operation becomes a plain Task and a value-returning one becomes Task of
        /// that value.
        /// </summary>
        global::System.Threading.Tasks.Task DeleteSectionAttendanceTakenEventByIdAsync(string id, string ifMatch = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteSectionAttendanceTakenEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        global::System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSectionAttendanceTakenEventDelete>> DeletesSectionAttendanceTakenEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionAttendanceTakenEventDelete>>> DeletesSectionAttendanceTakenEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Repeats the sixteen-parameter list of the synchronous list read in the same order, so
        /// any parameter added there must go into this signature at the same position for callers
        /// to switch between the two unchanged.
        /// </summary>
        global::System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexSectionAttendanceTakenEvent>> GetSectionAttendanceTakenEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, System.DateTime? date = null, int? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, System.DateTime? eventDate = null, string id = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexSectionAttendanceTakenEvent>>> GetSectionAttendanceTakenEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, System.DateTime? date = null, int? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, System.DateTime? eventDate = null, string id = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<RalvoBexSectionAttendanceTakenEvent> GetSectionAttendanceTakenEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexSectionAttendanceTakenEvent>> GetSectionAttendanceTakenEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSectionAttendanceTakenEventKeyChange>> KeyChangesSectionAttendanceTakenEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionAttendanceTakenEventKeyChange>>> KeyChangesSectionAttendanceTakenEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task PostSectionAttendanceTakenEventAsync(RalvoBexSectionAttendanceTakenEvent sectionAttendanceTakenEvent);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostSectionAttendanceTakenEventAsyncWithHttpInfo (RalvoBexSectionAttendanceTakenEvent sectionAttendanceTakenEvent);
        /// <summary>
        /// As with its synchronous form, the replace call needs both id and the resource, and its
        /// Task carries no result unless the WithHttpInfo variant below is used.
        /// </summary>
        global::System.Threading.Tasks.Task PutSectionAttendanceTakenEventAsync(string id, RalvoBexSectionAttendanceTakenEvent sectionAttendanceTakenEvent, string ifMatch = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutSectionAttendanceTakenEventAsyncWithHttpInfo (string id, RalvoBexSectionAttendanceTakenEvent sectionAttendanceTakenEvent, string ifMatch = null);
    }
}
