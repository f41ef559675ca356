/*
 * Declares a list query and a POST for student school associations.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;

namespace DormeRel.Sdk.v6.Api.Resources
{
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The query takes 28 optional parameters, many of them typed object and named unused5
        /// through unused27, placed between typed filters such as schoolId, stateId and id.
        /// Positional calls must match this exact order, so named arguments keep a call such as
        /// schoolId: 5 from landing in the wrong slot.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, object unused5 = null, int? schoolId = null, string stateId = null, object unused8 = null, object unused9 = null, int? educationOrganizationId = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, string id = null, object unused23 = null, object unused24 = null, object unused25 = null, object unused26 = null, object unused27 = null);
        ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
    }
}
