/*
 * Declares the client contract for one model type, RalvoBexEducationOrganizationPeerAssociation,
 * covering six operations: delete by id, list deletions, filtered list, get by id, create and
 * replace. Each operation comes in four forms: synchronous or asynchronous, each returning either
 * just the payload (or nothing) or an ApiResponse wrapper through the WithHttpInfo variant. The
 * four forms share their parameter lists exactly, so a change to one signature must be made to its
 * three siblings. The interface holds no state and fixes no call order; both belong to whatever
 * class implements it.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Because this extends IApiAccessor, an implementer must also supply that interface's members;
    /// a class written for these operations alone does not satisfy this type.
    /// </summary>
    public interface IEducationOrganizationPeerAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Optional values such as ifMatch = null are bound at the call site from the declared
        /// type. A caller holding this interface therefore gets these defaults even if the
        /// implementing class declares different ones.
        /// </summary>
        void DeleteEducationOrganizationPeerAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationOrganizationPeerAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Accepts only paging (offset, limit) and a change-version window, with no key filters. It
        /// still returns a list of the same model type the other calls use. All four arguments are
        /// nullable and default to null.
        /// </summary>
        List<RalvoBexEducationOrganizationPeerAssociation> DeletesEducationOrganizationPeerAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>> DeletesEducationOrganizationPeerAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Beyond paging and the change-version window, it adds a totalCount flag and one nullable
        /// filter each for educationOrganizationId, peerEducationOrganizationId and the string id.
        /// Since every parameter defaults to null, callers can name just what they need, e.g.
        /// GetEducationOrganizationPeerAssociations(limit: 25, educationOrganizationId: 7).
        /// </summary>
        List<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null);
        ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null);
        RalvoBexEducationOrganizationPeerAssociation GetEducationOrganizationPeerAssociationsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostEducationOrganizationPeerAssociation (RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        ApiResponse<Object> PostEducationOrganizationPeerAssociationWithHttpInfo (RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        void PutEducationOrganizationPeerAssociation (string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationPeerAssociationWithHttpInfo (string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        /// <summary>
        /// Task here and System.Threading.Tasks.Task below are the same type through the using
        /// directive, so the mixed spellings make no difference to implementers.
        /// </summary>
        Task DeleteEducationOrganizationPeerAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteEducationOrganizationPeerAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexEducationOrganizationPeerAssociation>> DeletesEducationOrganizationPeerAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexEducationOrganizationPeerAssociation>>> DeletesEducationOrganizationPeerAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexEducationOrganizationPeerAssociation>>> GetEducationOrganizationPeerAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostEducationOrganizationPeerAssociationAsync (RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationPeerAssociationAsyncWithHttpInfo (RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        Task PutEducationOrganizationPeerAssociationAsync (string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutEducationOrganizationPeerAssociationAsyncWithHttpInfo (string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
    }
}
