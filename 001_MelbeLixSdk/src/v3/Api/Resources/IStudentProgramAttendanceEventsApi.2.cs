/*
 * Declares the contract for working with RalvoBexStudentProgramAttendanceEvent records, added to
 * what IApiAccessor already demands. Like its sibling interfaces, it lists delete by id, a Deletes
 * listing, a filtered Get listing, get by id, Post and Put. Each appears as plain, WithHttpInfo,
 * Async and AsyncWithHttpInfo members that take identical parameters. Plain members yield the bare
 * model, list or nothing, and WithHttpInfo members wrap that type in ApiResponse, with object
 * standing in for void. Its Get listing has the longest parameter list of the three resources,
 * which makes argument order the main hazard for callers.
 */
namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface IStudentProgramAttendanceEventsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// id is required, and ifMatch is optional with a null default.
        /// </summary>
        void DeleteStudentProgramAttendanceEventById(string id, string ifMatch = null);

        /// <summary>
        /// ApiResponse&lt;object&gt; is used because a delete has no typed payload.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteStudentProgramAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and the change-version window, and returns the same element type as
        /// the Get listing.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent> DeletesStudentProgramAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent>> DeletesStudentProgramAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes seventeen arguments, all nullable with null defaults. eventDuration is double?
        /// while programAttendanceDuration is int?, so passing 2 to eventDuration converts
        /// implicitly to 2.0, but passing 1.5 to programAttendanceDuration does not compile. id
        /// appears here as an optional filter, while the ById members require it as a key.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null);

        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null);
        /// <summary>
        /// Returns a single record; only ifNoneMatch may be omitted.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent GetStudentProgramAttendanceEventsById(string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The record is the only argument; unlike Put, there is no id and no ifMatch.
        /// </summary>
        void PostStudentProgramAttendanceEvent(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);

        MelbeLix.Sdk.Client.ApiResponse<object> PostStudentProgramAttendanceEventWithHttpInfo(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        /// <summary>
        /// The id and the record are passed separately, and this signature does not link id to any
        /// field of the record.
        /// </summary>
        void PutStudentProgramAttendanceEvent(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> PutStudentProgramAttendanceEventWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// The Async members keep the synchronous parameter lists exactly, and a plain Task
        /// replaces void.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentProgramAttendanceEventByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteStudentProgramAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent>> DeletesStudentProgramAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent>>> DeletesStudentProgramAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Several string parameters sit side by side: programName, programTypeDescriptor and
        /// studentUniqueId, then educationalEnvironmentDescriptor and attendanceEventReason. A
        /// positional call that swaps any of them still compiles, so named arguments are the safer
        /// way to call this.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent>>> GetStudentProgramAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null);
        /// <summary>
        /// Returns Task of the bare model; use the AsyncWithHttpInfo form when the response wrapper
        /// is needed.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentProgramAttendanceEventAsync(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostStudentProgramAttendanceEventAsyncWithHttpInfo(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent);
        /// <summary>
        /// The Task carries no result, matching the void synchronous Put.
        /// </summary>
        System.Threading.Tasks.Task PutStudentProgramAttendanceEventAsync(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);

        /// <summary>
        /// Async counterpart of PutStudentProgramAttendanceEventWithHttpInfo, with the same
        /// arguments in the same order.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutStudentProgramAttendanceEventAsyncWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null);
    }
}
