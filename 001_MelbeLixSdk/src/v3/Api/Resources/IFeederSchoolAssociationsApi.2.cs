/*
 * Declares the client contract for RalvoBexFeederSchoolAssociation in the same shape as its
 * sibling interfaces. Delete, list deletions, filtered list, get by id, create and replace each
 * appear as plain and WithHttpInfo members, synchronously and asynchronously. Implementers must
 * keep all four forms of an operation in step, because callers may use any of them
 * interchangeably.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// IApiAccessor is inherited, so its members form part of what an implementer owes.
    /// </summary>
    public interface IFeederSchoolAssociationsApi : IApiAccessor
    {
        void DeleteFeederSchoolAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteFeederSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Only paging and a change-version window are accepted; none of the association's own
        /// fields can filter this call.
        /// </summary>
        List<RalvoBexFeederSchoolAssociation> DeletesFeederSchoolAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexFeederSchoolAssociation>> DeletesFeederSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Mixes value types among its eleven filters: beginDate and endDate are DateTime?,
        /// feederSchoolId and schoolId are int?, and feederRelationshipDescription and id are
        /// strings. Every filter is nullable and defaults to null. For example,
        /// GetFeederSchoolAssociations(schoolId: 12, feederSchoolId: 40) leaves both date filters
        /// unset.
        /// </summary>
        List<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null);
        ApiResponse<List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null);
        RalvoBexFeederSchoolAssociation GetFeederSchoolAssociationsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes just the model, with no id argument, whereas replace takes both an id and
        /// the model.
        /// </summary>
        void PostFeederSchoolAssociation (RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        ApiResponse<Object> PostFeederSchoolAssociationWithHttpInfo (RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        /// <summary>
        /// Positional callers must keep the order id, model, ifMatch. Leaving ifMatch out passes
        /// null.
        /// </summary>
        void PutFeederSchoolAssociation (string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        ApiResponse<Object> PutFeederSchoolAssociationWithHttpInfo (string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        Task DeleteFeederSchoolAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteFeederSchoolAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexFeederSchoolAssociation>> DeletesFeederSchoolAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexFeederSchoolAssociation>>> DeletesFeederSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The asynchronous list repeats all eleven parameters in the same order. Adding a filter
        /// to the synchronous form means adding it here and to both WithHttpInfo forms too.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexFeederSchoolAssociation>>> GetFeederSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null);
        /// <summary>
        /// Like its synchronous twin, this takes an optional ifNoneMatch rather than the ifMatch
        /// used by delete and replace.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostFeederSchoolAssociationAsync (RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostFeederSchoolAssociationAsyncWithHttpInfo (RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        Task PutFeederSchoolAssociationAsync (string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutFeederSchoolAssociationAsyncWithHttpInfo (string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
    }
}
