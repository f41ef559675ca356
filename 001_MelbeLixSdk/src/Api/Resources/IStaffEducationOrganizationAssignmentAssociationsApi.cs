/*
 * Declares delete, list and post methods for
 * RalvoBexStaffEducationOrganizationAssignmentAssociation records.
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
    public interface IStaffEducationOrganizationAssignmentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion takes the record id and an optional ifMatch value.
        /// </summary>
        ApiResponse<Object> DeleteStaffEducationOrganizationAssignmentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts seventeen optional parameters. Besides paging, change versions and totalCount,
        /// the list filters by staff, classification, education organization, credential and its
        /// issuing state, employment organization and status, and position title.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, long? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, long? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, string positionTitle = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// The post takes a single association model.
        /// </summary>
        ApiResponse<Object> PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
    }
}
