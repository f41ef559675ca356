/*
 * Declares the client contract for staff discipline incident association resources, in the same
 * shape as the other resource interfaces. Every operation has a plain form and a WithHttpInfo
 * form, which wraps the same result in ApiResponse<T>. Both forms appear again as Async methods
 * returning Task. Only the filter parameters of the list call set this interface apart, so changes
 * to those parameters are where the shapes of the interfaces diverge.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must provide those members as well as the 24
    /// declared here.
    /// </summary>
    public interface IStaffDisciplineIncidentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id is positional and required, and ifMatch may be omitted. Use the WithHttpInfo form
        /// below when the outcome of the call has to be inspected.
        /// </summary>
        void DeleteStaffDisciplineIncidentAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffDisciplineIncidentAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Has no field filters, unlike the Get list method, and pages only by offset and limit
        /// within an optional change-version range.
        /// </summary>
        List<RalvoBexStaffDisciplineIncidentAssociation> DeletesStaffDisciplineIncidentAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>> DeletesStaffDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes nine optional parameters. Among the filters only schoolId is an int?, so
        /// positionally it is the seventh argument: (null, 10, null, null, true, null, 42) sets
        /// limit 10, totalCount true and schoolId 42. Named arguments avoid miscounting.
        /// </summary>
        List<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null);
        /// <summary>
        /// Must keep the exact parameter list of the plain list method so that switching to this
        /// form needs no call-site changes beyond the return type.
        /// </summary>
        ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null);
        /// <summary>
        /// Here id is required, whereas in the list method it is an optional filter defaulting to
        /// null.
        /// </summary>
        RalvoBexStaffDisciplineIncidentAssociation GetStaffDisciplineIncidentAssociationsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes the model alone, with no id and no ifMatch.
        /// </summary>
        void PostStaffDisciplineIncidentAssociation (RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        ApiResponse<Object> PostStaffDisciplineIncidentAssociationWithHttpInfo (RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        /// <summary>
        /// Differs from Post by requiring an id before the model and accepting an optional trailing
        /// ifMatch.
        /// </summary>
        void PutStaffDisciplineIncidentAssociation (string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffDisciplineIncidentAssociationWithHttpInfo (string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);

        /// <summary>
        /// The Async block repeats the twelve synchronous signatures in the same order. A parameter
        /// change made to one twin should be made to the other so that positional calls keep
        /// binding the same way.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffDisciplineIncidentAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>>DeleteStaffDisciplineIncidentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexStaffDisciplineIncidentAssociation>> DeletesStaffDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>>> DeletesStaffDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same nine parameters as the synchronous list call; the seventh argument still binds to
        /// schoolId.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>>> GetStaffDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null);
        System.Threading.Tasks.Task<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociationsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStaffDisciplineIncidentAssociationAsync (RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>>PostStaffDisciplineIncidentAssociationAsyncWithHttpInfo (RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        System.Threading.Tasks.Task PutStaffDisciplineIncidentAssociationAsync (string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;Object&gt;&gt; even though no model comes back, matching
        /// the synchronous PutStaffDisciplineIncidentAssociationWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>>PutStaffDisciplineIncidentAssociationAsyncWithHttpInfo (string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
    }
}
