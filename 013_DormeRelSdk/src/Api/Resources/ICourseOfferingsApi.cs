/*
 * Declares course-offering calls: a delete by id with an optional ifMatch, a list query, and a
 * create from a RalvoBexCourseOffering.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface ICourseOfferingsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteCourseOfferingByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every argument is nullable with a null default, so any subset of them, including none,
        /// can be passed.
        /// </summary>
        ApiResponse<List<RalvoBexCourseOffering>> GetCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null);
        ApiResponse<Object> PostCourseOfferingWithHttpInfo (RalvoBexCourseOffering courseOffering);
    }
}
