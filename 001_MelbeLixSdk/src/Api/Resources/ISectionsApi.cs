/*
 * Declares delete, list and post methods for RalvoBexSection records.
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
    public interface ISectionsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional and defaults to null.
        /// </summary>
        ApiResponse<Object> DeleteSectionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Besides the paging and change-version parameters, filters cover course code, school,
        /// session, classroom code and section name; each defaults to null.
        /// </summary>
        ApiResponse<List<RalvoBexSection>> GetSectionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, string sessionName = null, string locationClassroomIdentificationCode = null, string sectionName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<Object> PostSectionWithHttpInfo(RalvoBexSection section);
    }
}
