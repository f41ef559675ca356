/*
 * Declares the WithHttpInfo calls for student school attendance events. There is a delete by id
 * with an optional If-Match value, a filtered list read and a post of one event. Each call returns
 * an ApiResponse wrapper.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentSchoolAttendanceEventsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentSchoolAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All filters are nullable and default to null. eventDate is a DateTime and eventDuration
        /// a double, while arrivalTime and departureTime are plain strings, so callers format those
        /// two times themselves.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, bool? useSnapshot = null);
        ApiResponse<Object> PostStudentSchoolAttendanceEventWithHttpInfo(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
    }
}
