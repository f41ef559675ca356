/*
 * Declares one list query for RalvoBexCourse items whose arguments, such as courseCode and
 * educationOrganizationId, all default to null.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface ICoursesApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexCourse>> GetCoursesWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string courseCode = null, long? educationOrganizationId = null, string courseTitle = null, string id = null);
    }
}
