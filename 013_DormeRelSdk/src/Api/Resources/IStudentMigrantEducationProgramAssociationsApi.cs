/*
 * Declares a single filtered, paged list query for student migrant education program associations,
 * on top of IApiAccessor.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentMigrantEducationProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string stateId = null, long? educationOrganizationId = null);
    }
}
