/*
 * Declares staff-school association calls: a delete by id with an optional ifMatch, a list query
 * taking arguments such as schoolId and staffUniqueId, and a create from a model.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStaffSchoolAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Has the same signature shape as the delete call that GradingPeriodsApi implements.
        /// </summary>
        ApiResponse<Object> DeleteStaffSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        ApiResponse<List<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, long? schoolId = null, string staffUniqueId = null, string calendarCode = null, string id = null);
        ApiResponse<Object> PostStaffSchoolAssociationWithHttpInfo (RalvoBexStaffSchoolAssociation staffSchoolAssociation);
    }
}
