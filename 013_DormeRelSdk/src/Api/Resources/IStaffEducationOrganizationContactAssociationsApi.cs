/*
 * Declares calls for staff education organization contact associations: a delete by id with an
 * optional ifMatch, a list query, and a create from one model.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStaffEducationOrganizationContactAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Arguments such as contactTitle, staffUniqueId and electronicMailAddress all default to
        /// null, so any combination of them, including none, may be passed.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string contactTitle = null, long? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null);
        ApiResponse<Object> PostStaffEducationOrganizationContactAssociationWithHttpInfo (RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
    }
}
