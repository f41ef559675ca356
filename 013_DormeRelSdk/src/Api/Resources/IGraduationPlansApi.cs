/*
 * Declares the single create call that GraduationPlansApi implements, taking a
 * RalvoBexGraduationPlan.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IGraduationPlansApi : IApiAccessor
    {
        ApiResponse<Object> PostGraduationPlanWithHttpInfo (RalvoBexGraduationPlan graduationPlan);
    }
}
