using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentSectionAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        ApiResponse<Object> PostStudentSectionAssociationWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation);
    }
}
