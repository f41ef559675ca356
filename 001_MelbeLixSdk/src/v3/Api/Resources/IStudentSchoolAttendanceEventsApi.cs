/*
 * Declares the operations for managing student school attendance event records, each exchanged as
 * a RalvoBexStudentSchoolAttendanceEvent. Its 24 methods cover six operations: delete by id, list
 * by change version, query, get by id, post and put. Each operation has a synchronous plain form,
 * a synchronous WithHttpInfo form that wraps the result in ApiResponse, and asynchronous
 * counterparts of both. Callers pass everything as arguments, and the interface implies no shared
 * state or call order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
     
    /// <summary>
    /// Extends IApiAccessor, so an implementation also carries whatever that interface declares
    /// alongside these 24 methods.
    /// </summary>
    public interface IStudentSchoolAttendanceEventsApi : IApiAccessor
    {
         
        
        /// <summary>
        /// Deletes one event by id. The optional ifMatch defaults to null, and the void result
        /// exposes no response; the WithHttpInfo twin returns it as ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStudentSchoolAttendanceEventById (string id, string ifMatch = null);
         
        
        ApiResponse<Object> DeleteStudentSchoolAttendanceEventByIdWithHttpInfo (string id, string ifMatch = null);
         
        
        /// <summary>
        /// Accepts only offset, limit and the minChangeVersion to maxChangeVersion window, each
        /// optional, and returns the resulting events as a list, with no totalCount flag or field
        /// filters.
        /// </summary>
        List<RalvoBexStudentSchoolAttendanceEvent> DeletesStudentSchoolAttendanceEvents (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> DeletesStudentSchoolAttendanceEventsWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        /// <summary>
        /// Takes 18 optional filters, all null by default. Note the types: arrivalTime and
        /// departureTime are plain strings rather than time values, eventDuration is
        /// Nullable&lt;double&gt; while schoolAttendanceDuration is Nullable&lt;int&gt;, and
        /// eventDate is Nullable&lt;DateTime&gt;. A call such as
        /// GetStudentSchoolAttendanceEvents(schoolId: 7, limit: 50) leaves the other 16 null.
        /// Because schoolId and schoolYear are adjacent Nullable&lt;int&gt; values, a positional
        /// swap would compile unnoticed, so named arguments are the safer habit.
        /// </summary>
        List<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEvents (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, string attendanceEventCategoryDescriptor = null, Nullable<DateTime> eventDate = null, Nullable<int> schoolId = null, Nullable<int> schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, Nullable<double> eventDuration = null, string id = null, Nullable<int> schoolAttendanceDuration = null);
         
        
        /// <summary>
        /// Must list the same 18 parameters in the same order as GetStudentSchoolAttendanceEvents;
        /// only the ApiResponse wrapper differs.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, string attendanceEventCategoryDescriptor = null, Nullable<DateTime> eventDate = null, Nullable<int> schoolId = null, Nullable<int> schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, Nullable<double> eventDuration = null, string id = null, Nullable<int> schoolAttendanceDuration = null);
         
        
        /// <summary>
        /// Looks up one event by id, with an optional ifNoneMatch rather than the ifMatch used by
        /// the delete and put methods.
        /// </summary>
        RalvoBexStudentSchoolAttendanceEvent GetStudentSchoolAttendanceEventsById (string id, string ifNoneMatch = null);
         
        
        ApiResponse<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdWithHttpInfo (string id, string ifNoneMatch = null);
         
        
        /// <summary>
        /// Takes the whole event as its only argument and returns nothing; use the WithHttpInfo
        /// form to receive ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostStudentSchoolAttendanceEvent (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
         
        
        ApiResponse<Object> PostStudentSchoolAttendanceEventWithHttpInfo (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
         
        
        /// <summary>
        /// Takes the id and the replacement body as separate arguments, then an optional ifMatch
        /// that defaults to null.
        /// </summary>
        void PutStudentSchoolAttendanceEvent (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
         
        
        ApiResponse<Object> PutStudentSchoolAttendanceEventWithHttpInfo (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
         
        
        
        
        /// <summary>
        /// The async methods repeat the synchronous signatures with identical defaults, returning
        /// Task or Task&lt;T&gt; in place of void or T.
        /// </summary>
        Task DeleteStudentSchoolAttendanceEventByIdAsync (string id, string ifMatch = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolAttendanceEventByIdAsyncWithHttpInfo (string id, string ifMatch = null);
         
        
        
        Task<List<RalvoBexStudentSchoolAttendanceEvent>> DeletesStudentSchoolAttendanceEventsAsync (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>> DeletesStudentSchoolAttendanceEventsAsyncWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null);
         
        
        
        Task<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsAsync (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, string attendanceEventCategoryDescriptor = null, Nullable<DateTime> eventDate = null, Nullable<int> schoolId = null, Nullable<int> schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, Nullable<double> eventDuration = null, string id = null, Nullable<int> schoolAttendanceDuration = null);
         
        
        /// <summary>
        /// Keep this list in step with the other three query signatures; the fully qualified
        /// System.Threading.Tasks.Task is the same type as the imported Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>> GetStudentSchoolAttendanceEventsAsyncWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, string attendanceEventCategoryDescriptor = null, Nullable<DateTime> eventDate = null, Nullable<int> schoolId = null, Nullable<int> schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, Nullable<double> eventDuration = null, string id = null, Nullable<int> schoolAttendanceDuration = null);
         
        
        
        Task<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdAsync (string id, string ifNoneMatch = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
         
        
        
        Task PostStudentSchoolAttendanceEventAsync (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
         
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolAttendanceEventAsyncWithHttpInfo (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
         
        
        
        Task PutStudentSchoolAttendanceEventAsync (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
         
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolAttendanceEventAsyncWithHttpInfo (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
    }
}
