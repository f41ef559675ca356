/*
 * Declares delete-by-id, filtered listing and create operations for student contact associations,
 * on top of IApiAccessor. The list query yields RalvoBexStudentContactAssociation records; delete
 * and create are typed ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentContactAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentContactAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Most filters here are bool? flags or strings. contactPriority is the only int? filter
        /// besides the paging values offset and limit.
        /// </summary>
        ApiResponse<List<RalvoBexStudentContactAssociation>> GetStudentContactAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string contactUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null);
        ApiResponse<Object> PostStudentContactAssociationWithHttpInfo (RalvoBexStudentContactAssociation studentContactAssociation);
    }
}
