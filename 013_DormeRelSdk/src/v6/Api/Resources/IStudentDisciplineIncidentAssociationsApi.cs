/*
 * Declares deletion by id and a filtered list query for student discipline incident associations.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;

namespace DormeRel.Sdk.v6.Api.Resources
{
    public interface IStudentDisciplineIncidentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required. ifMatch is optional and defaults to null.
        /// </summary>
        ApiResponse<Object> DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Nine optional filters, covering paging, totalCount and identifiers, all default to null.
        /// </summary>
        ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, int? responsibilitySchoolId = null, string studentParticipationCodeDescriptor = null, int? studentSchoolId = null);
    }
}
