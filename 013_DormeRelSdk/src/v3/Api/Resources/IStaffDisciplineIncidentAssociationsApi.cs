/*
 * Declares the contract a client implements for staff discipline incident association records:
 * removing one by id, listing removed entries, querying many, fetching one by id, creating and
 * replacing. Each operation appears in four forms. The first is a synchronous call returning the
 * bare payload, and the second is a synchronous WithHttpInfo call returning that payload wrapped
 * in ApiResponse. The other two are Task-returning counterparts of both, with identical
 * parameters. Nothing in the contract requires calls in any order, and the interface also inherits
 * IApiAccessor.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// An implementer must supply all 24 members listed here. The optional parameters carry their
    /// defaults in this declaration, so a call made through this interface type uses these null
    /// defaults even if the implementing class declares different ones.
    /// </summary>
    public interface IStaffDisciplineIncidentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch defaults to null. Nothing is returned, so a caller who
        /// needs the response wrapper must use the WithHttpInfo variant below.
        /// </summary>
        void DeleteStaffDisciplineIncidentAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void delete. Object is the type argument because the
        /// void form has no payload to wrap.
        /// </summary>
        ApiResponse<Object> DeleteStaffDisciplineIncidentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes no id and no resource filters. Its only arguments are the int? offset and limit, a
        /// long? minimum and maximum change-version pair, and snapshotIdentifier. It yields
        /// DeletedResource entries rather than the association model.
        /// </summary>
        List<DeletedResource> DeletesStaffDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStaffDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The query takes the five shared leading options, then the filters incidentIdentifier,
        /// schoolId, staffUniqueId and id, with snapshotIdentifier last. Every argument is
        /// optional, so positional callers depend on this exact order. Inserting a parameter
        /// mid-list could rebind their values whenever the types line up.
        /// </summary>
        List<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one model by id. Unlike delete and put, it takes ifNoneMatch instead of ifMatch,
        /// and it also accepts snapshotIdentifier like the list members.
        /// </summary>
        RalvoBexStaffDisciplineIncidentAssociation GetStaffDisciplineIncidentAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model, with no id or ifMatch. Put below, by contrast, needs the
        /// id as a separate first argument alongside the model.
        /// </summary>
        void PostStaffDisciplineIncidentAssociation(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        ApiResponse<Object> PostStaffDisciplineIncidentAssociationWithHttpInfo(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        void PutStaffDisciplineIncidentAssociation(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffDisciplineIncidentAssociationWithHttpInfo(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        /// <summary>
        /// From here on, each member mirrors the synchronous one of the same name without Async,
        /// with identical parameters and defaults. The void forms become a plain Task, and the rest
        /// become a Task of the same return type.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffDisciplineIncidentAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffDisciplineIncidentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStaffDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStaffDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>>> GetStaffDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffDisciplineIncidentAssociationAsync(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffDisciplineIncidentAssociationAsyncWithHttpInfo(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        System.Threading.Tasks.Task PutStaffDisciplineIncidentAssociationAsync(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffDisciplineIncidentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
    }
}
