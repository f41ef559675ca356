/*
 * Declares delete, list and post methods for RalvoBexStaffEducationOrganizationContactAssociation
 * records.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffEducationOrganizationContactAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so the delete can be called with id alone.
        /// </summary>
        ApiResponse<Object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All fourteen parameters are optional. Filters include contact title and type, education
        /// organization, email address and staff id, next to the paging and change-version
        /// arguments.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, string contactTypeDescriptor = null, long? educationOrganizationId = null, string electronicMailAddress = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null);
        ApiResponse<Object> PostStaffEducationOrganizationContactAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
    }
}
