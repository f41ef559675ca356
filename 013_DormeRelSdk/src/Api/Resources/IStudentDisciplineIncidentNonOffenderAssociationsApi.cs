/*
 * Declares only a delete-by-id and a filtered list query for student discipline incident
 * non-offender associations, on top of IApiAccessor; unlike most sibling interfaces, it has no
 * create method.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentDisciplineIncidentNonOffenderAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every one of the 11 parameters is optional. The change-version bounds and schoolId are
        /// long?, and the paging values are int?.
        /// </summary>
        ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? discipline = null, long? educationOrganizationId = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null);
    }
}
