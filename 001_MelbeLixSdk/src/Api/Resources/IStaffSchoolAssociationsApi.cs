/*
 * Declares delete, list and post methods for RalvoBexStaffSchoolAssociation records.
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
    public interface IStaffSchoolAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional and defaults to null.
        /// </summary>
        ApiResponse<Object> DeleteStaffSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Filters by calendar code, school and staff id in addition to the paging and
        /// change-version parameters; all default to null.
        /// </summary>
        ApiResponse<List<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, long? schoolId = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// The post takes one RalvoBexStaffSchoolAssociation.
        /// </summary>
        ApiResponse<Object> PostStaffSchoolAssociationWithHttpInfo(RalvoBexStaffSchoolAssociation staffSchoolAssociation);
    }
}
