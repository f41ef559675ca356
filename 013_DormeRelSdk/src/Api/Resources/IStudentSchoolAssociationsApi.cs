/*
 * Declares delete-by-id, filtered listing and create operations for student school associations,
 * on top of IApiAccessor. The list query has 35 optional parameters; most are object-typed and
 * named unusedN, and they surround typed filters such as entryDate, schoolId, stateId,
 * educationOrganizationId and id.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Because id is the 29th parameter and object-typed parameters sit on both sides of it, a
        /// positional call has to supply every earlier slot. Passing id:, schoolId: and the other
        /// filters by name keeps the values aligned.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string stateId = null, object unused10 = null, object unused11 = null, long? educationOrganizationId = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null, object unused23 = null, object unused24 = null, object unused25 = null, object unused26 = null, object unused27 = null, string id = null, object unused29 = null, object unused30 = null, object unused31 = null, object unused32 = null, object unused33 = null, object unused34 = null);
        ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
    }
}
