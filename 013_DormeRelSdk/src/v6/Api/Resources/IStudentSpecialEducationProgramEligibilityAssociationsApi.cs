/*
 * Declares delete, list and post for special education program eligibility associations.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;

namespace DormeRel.Sdk.v6.Api.Resources
{
    public interface IStudentSpecialEducationProgramEligibilityAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion needs an id and optionally takes an ifMatch value.
        /// </summary>
        ApiResponse<Object> DeleteStudentSpecialEducationProgramEligibilityAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Seven optional filters; here totalCount comes last instead of after limit.
        /// </summary>
        ApiResponse<List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation>> GetStudentSpecialEducationProgramEligibilityAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string stateId = null, bool? totalCount = null);
        ApiResponse<Object> PostStudentSpecialEducationProgramEligibilityAssociationWithHttpInfo (RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation studentSpecialEducationProgramEligibilityAssociation);
    }
}
