/*
 * Declares a one-member client contract: a synchronous listing of eligibility associations with
 * optional paging, change-version bounds and totalCount, wrapped in ApiResponse.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    public interface IStudentSpecialEducationProgramEligibilityAssociationsApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation>> GetStudentSpecialEducationProgramEligibilityAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null);
    }
}
