/*
 * Declares the delete, list and post operations for student–parent associations.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;

namespace DormeRel.Sdk.v6.Api.Resources
{
    public interface IStudentParentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch is optional.
        /// </summary>
        ApiResponse<Object> DeleteStudentParentAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Thirteen optional parameters mix paging, totalCount and string, int and bool filters
        /// such as contactPriority and legalGuardian.
        /// </summary>
        ApiResponse<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null);
        ApiResponse<Object> PostStudentParentAssociationWithHttpInfo (RalvoBexStudentParentAssociation studentParentAssociation);
    }
}
