/*
 * Declares the contract for a client that deletes, lists, fetches, creates and replaces
 * RalvoBexStudentSectionAttendanceEvent records, plus a DeletesStudentSectionAttendanceEvents call
 * that returns a list of that type. As with the other resource interfaces, each operation has a
 * payload-only form, a WithHttpInfo form that wraps the result in ApiResponse, and Task-returning
 * versions of both. No state is shared and no call order is required.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers take on IApiAccessor's members too. Defaults seen by callers come from this
    /// interface whenever it is the static type.
    /// </summary>
    public interface IStudentSectionAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. The WithHttpInfo partner returns ApiResponse&lt;object&gt;, since a
        /// void result cannot be wrapped directly.
        /// </summary>
        void DeleteStudentSectionAttendanceEventById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentSectionAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts offset, limit and the two change-version bounds, all nullable, so calling it
        /// with no arguments passes four nulls.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentSectionAttendanceEvent> DeletesStudentSectionAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentSectionAttendanceEvent>> DeletesStudentSectionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The listing filters mix types. eventDate is a DateTime?, but arrivalTime and
        /// departureTime are plain strings, so callers supply those times already formatted as
        /// text. eventDuration is a double?, while sectionAttendanceDuration is an int?. The
        /// totalCount flag is a request argument; the payload-only return type holds just the list.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentSectionAttendanceEvent> GetStudentSectionAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? sectionAttendanceDuration = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentSectionAttendanceEvent>> GetStudentSectionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? sectionAttendanceDuration = null);
        /// <summary>
        /// Fetches one event by id, with ifNoneMatch optional.
        /// </summary>
        RalvoBexStudentSectionAttendanceEvent GetStudentSectionAttendanceEventsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentSectionAttendanceEvent> GetStudentSectionAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the event body. Put, below, adds a required id and an optional ifMatch.
        /// </summary>
        void PostStudentSectionAttendanceEvent(RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent);
        ApiResponse<object> PostStudentSectionAttendanceEventWithHttpInfo(RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent);
        void PutStudentSectionAttendanceEvent(string id, RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent, string ifMatch = null);
        ApiResponse<object> PutStudentSectionAttendanceEventWithHttpInfo(string id, RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// The asynchronous half repeats every synchronous signature, returning Task or
        /// Task&lt;T&gt; in place of void or T.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentSectionAttendanceEventByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentSectionAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentSectionAttendanceEvent>> DeletesStudentSectionAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentSectionAttendanceEvent>>> DeletesStudentSectionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// This has the same twenty optional parameters in the same order as the synchronous
        /// listing, so a positional call keeps its meaning when it switches between the two.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentSectionAttendanceEvent>> GetStudentSectionAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? sectionAttendanceDuration = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentSectionAttendanceEvent>>> GetStudentSectionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? sectionAttendanceDuration = null);
        System.Threading.Tasks.Task<RalvoBexStudentSectionAttendanceEvent> GetStudentSectionAttendanceEventsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSectionAttendanceEvent>> GetStudentSectionAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentSectionAttendanceEventAsync(RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentSectionAttendanceEventAsyncWithHttpInfo(RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent);
        System.Threading.Tasks.Task PutStudentSectionAttendanceEventAsync(string id, RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentSectionAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent, string ifMatch = null);
    }
}
