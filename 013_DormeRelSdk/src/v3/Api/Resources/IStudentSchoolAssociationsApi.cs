/*
 * Declares a one-member client contract that posts a RalvoBexStudentSchoolAssociation and returns
 * an ApiResponse<Object> without a typed payload.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
    }
}
