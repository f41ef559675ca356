/*
 * Declares delete-by-id, filtered listing and create operations for student section associations,
 * on top of IApiAccessor. The list query yields RalvoBexStudentSectionAssociation records.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentSectionAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentSectionAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The section is identified by localCourseCode, schoolId, sectionIdentifier and
        /// sessionName together; each is optional and may be set on its own.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, string sectionIdentifier = null, string sessionName = null, string id = null, string stateId = null);
        ApiResponse<Object> PostStudentSectionAssociationWithHttpInfo (RalvoBexStudentSectionAssociation studentSectionAssociation);
    }
}
