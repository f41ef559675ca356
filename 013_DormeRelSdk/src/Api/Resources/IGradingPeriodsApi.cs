/*
 * Declares the two grading-period calls that GradingPeriodsApi implements: a delete by id with an
 * optional ifMatch, and a create from a model.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IGradingPeriodsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteGradingPeriodByIdWithHttpInfo (string id, string ifMatch = null);
        ApiResponse<Object> PostGradingPeriodWithHttpInfo (RalvoBexGradingPeriod gradingPeriod);
    }
}
