/*
 * Declares the school operations that an API accessor exposes: a filtered list read and a create.
 * Each returns an ApiResponse that carries the status code and headers.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.v7.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISchoolsApi : IApiAccessor
    {
        /// <summary>
        /// Every filter is optional and defaults to null. The list holds RalvoBexSchool models from
        /// MelbeLix.Sdk.Models.Resources, the only models namespace imported here.
        /// </summary>
        ApiResponse<List<RalvoBexSchool>> GetSchoolsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, bool? useSnapshot = null);
        ApiResponse<Object> PostSchoolWithHttpInfo(RalvoBexSchool school);
    }
}
