/*
 * Declares a single filtered, paged list query for student section attendance events, on top of
 * IApiAccessor.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentSectionAttendanceEventsApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexStudentSectionAttendanceEvent>> GetStudentSectionAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, string sectionIdentifier = null, string sessionName = null, string id = null, string studentUniqueId = null);
    }
}
