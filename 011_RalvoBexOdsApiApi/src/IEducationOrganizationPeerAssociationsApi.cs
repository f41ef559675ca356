/*
 * Declares the client contract for education organization peer association resources. It follows
 * the same six-operation pattern as the other interfaces, each in synchronous and Task form and
 * each with a plain and an ApiResponse<T>-wrapped WithHttpInfo result, for 24 members in all. The
 * list query is the narrowest of the association lists here: it filters by
 * educationOrganizationId, peerEducationOrganizationId and a string id, with no date range. Writes
 * return nothing typed, and deletion listings return DeletedResource.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Because it extends IApiAccessor, implementers owe that interface's members alongside the 24
    /// declared here.
    /// </summary>
    public interface IEducationOrganizationPeerAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The void result means success is signalled only by returning without an exception;
        /// ifMatch may be omitted.
        /// </summary>
        void DeleteEducationOrganizationPeerAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationOrganizationPeerAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Only paging, change-version bounds and a snapshotIdentifier shape this listing; nothing
        /// here filters deleted entries by organization.
        /// </summary>
        List<DeletedResource> DeletesEducationOrganizationPeerAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The two organization filters are both int?, in sixth and seventh place, so passing them
        /// by name avoids swapping them. For example, peerEducationOrganizationId: 5 alone leaves
        /// educationOrganizationId null.
        /// </summary>
        List<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-record read is keyed by the string id and is the one read here that accepts
        /// ifNoneMatch.
        /// </summary>
        RalvoBexEducationOrganizationPeerAssociation GetEducationOrganizationPeerAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create returns void, so the new record's identity has to be found through a later read.
        /// </summary>
        void PostEducationOrganizationPeerAssociation(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        ApiResponse<Object> PostEducationOrganizationPeerAssociationWithHttpInfo(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        /// <summary>
        /// Replace takes the id and the full model as separate arguments, with the same optional
        /// ifMatch as delete.
        /// </summary>
        void PutEducationOrganizationPeerAssociation(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationPeerAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones in parameters and defaults; only the Task
        /// return type and the Async suffix differ.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationPeerAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationPeerAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducationOrganizationPeerAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same filters as the synchronous list, so moving a call site to this form keeps its named
        /// arguments unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>>> GetEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationPeerAssociationAsync(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationPeerAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        System.Threading.Tasks.Task PutEducationOrganizationPeerAssociationAsync(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationPeerAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
    }
}
