/*
 * Declares delete-by-id, filtered listing and create operations for student school attendance
 * events, on top of IApiAccessor. The list query yields RalvoBexStudentSchoolAttendanceEvent
 * records; the other two return ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentSchoolAttendanceEventsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentSchoolAttendanceEventByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The filters use mixed types: arrivalTime and departureTime are strings, attendanceDate
        /// is a DateTime?, eventDuration is a double? and schoolAttendanceDuration is an int?. A
        /// caller must match each type.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string id = null, string studentUniqueId = null, string attendanceEventCategoryDescriptor = null, DateTime? attendanceDate = null, long? schoolId = null, string sessionName = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, int? schoolAttendanceDuration = null);
        ApiResponse<Object> PostStudentSchoolAttendanceEventWithHttpInfo (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
    }
}
