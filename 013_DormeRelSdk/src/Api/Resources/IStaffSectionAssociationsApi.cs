/*
 * Declares staff-section association calls: a delete by id with an optional ifMatch, a list query,
 * and a create from a RalvoBexStaffSectionAssociation.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStaffSectionAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStaffSectionAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every argument defaults to null, so localCourseCode, schoolId, sectionIdentifier,
        /// sessionName, staffUniqueId and id may be given in any combination, including none.
        /// </summary>
        ApiResponse<List<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string id = null);
        ApiResponse<Object> PostStaffSectionAssociationWithHttpInfo (RalvoBexStaffSectionAssociation staffSectionAssociation);
    }
}
