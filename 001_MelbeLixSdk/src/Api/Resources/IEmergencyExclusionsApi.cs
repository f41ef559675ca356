using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEmergencyExclusionsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteEmergencyExclusionByIdWithHttpInfo(string id, string ifMatch = null);
        ApiResponse<Object> PostEmergencyExclusionWithHttpInfo(NeEmergencyExclusion emergencyExclusion);
    }
}
