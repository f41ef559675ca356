/*
 * Declares delete-by-id, filtered listing and create operations for student discipline incident
 * behavior associations, on top of IApiAccessor. The list query yields typed association records;
 * delete and create return ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentDisciplineIncidentBehaviorAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// studentUniqueId and studentUSI are both optional strings and sit next to each other, so
        /// positional arguments can easily land on the wrong one. Pass them by name.
        /// </summary>
        ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? discipline = null, long? educationOrganizationId = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, long? schoolId = null, string studentUniqueId = null, string studentUSI = null, string studentParticipationCodeDescriptor = null);
        ApiResponse<Object> PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
    }
}
