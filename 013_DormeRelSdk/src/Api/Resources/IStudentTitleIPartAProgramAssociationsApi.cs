/*
 * Declares a single filtered, paged list query for student Title I Part A program associations, on
 * top of IApiAccessor.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentTitleIPartAProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// totalCount is the last of seven optional parameters.
        /// </summary>
        ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string stateId = null, bool? totalCount = null);
    }
}
