/*
 * GradesApi implements this contract. Its three signatures match that class, which sends only the
 * non-null filters and deserializes the list as RalvoBexGrade.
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
    public interface IGradesApi : IApiAccessor
    {
        ApiResponse<Object> DeleteGradeByIdWithHttpInfo(string id, string ifMatch = null);
        ApiResponse<List<RalvoBexGrade>> GetGradesWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, string sectionIdentifier = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// GradesApi throws an ApiException with status 400 when grade is null.
        /// </summary>
        ApiResponse<Object> PostGradeWithHttpInfo(RalvoBexGrade grade);
    }
}
