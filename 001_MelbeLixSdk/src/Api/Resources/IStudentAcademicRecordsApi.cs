/*
 * Declares the synchronous WithHttpInfo calls for student academic records. There is a delete by
 * id that takes an optional If-Match value, a filtered list read and a post of one record. Each
 * call returns an ApiResponse wrapper rather than bare data.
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
    public interface IStudentAcademicRecordsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentAcademicRecordByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every filter argument is nullable and defaults to null, so callers name only the filters
        /// they need.
        /// </summary>
        ApiResponse<List<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, bool? useSnapshot = null);
        ApiResponse<Object> PostStudentAcademicRecordWithHttpInfo(RalvoBexStudentAcademicRecord studentAcademicRecord);
    }
}
