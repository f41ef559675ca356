/*
 * Declares the operations for deleting, listing and posting student education organization
 * responsibility associations, each returning an ApiResponse wrapper instead of the bare payload.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentEducationOrganizationResponsibilityAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every parameter here is nullable and defaults to null, so callers can pass only the
        /// paging values or filters they need.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo (int? offset = null, int? limit = null, string responsibilityDescriptor = null, DateTime? beginDate = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null);
        /// <summary>
        /// Like the delete call, this returns an ApiResponse of Object rather than a typed model.
        /// </summary>
        ApiResponse<Object> PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo (RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
    }
}
