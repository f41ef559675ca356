/*
 * Declares delete-by-id, filtered listing and create operations for student academic records, on
 * top of IApiAccessor. Only the list query returns a typed body, a list of
 * RalvoBexStudentAcademicRecord; delete and create are typed ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentAcademicRecordsApi : IApiAccessor
    {
        /// <summary>
        /// id has no default, so a caller must supply it; ifMatch may be left null.
        /// </summary>
        ApiResponse<Object> DeleteStudentAcademicRecordByIdWithHttpInfo (string id, string ifMatch = null);
        ApiResponse<List<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, long? educationOrganizationId = null, int? schoolYear = null, string stateId = null);
        ApiResponse<Object> PostStudentAcademicRecordWithHttpInfo (RalvoBexStudentAcademicRecord studentAcademicRecord);
    }
}
