/*
 * Declares the client contract for TpdmCandidateEducatorPreparationProgramAssociation records,
 * using the same six-operation layout as the other resource interfaces: delete by id, list
 * DeletedResource entries, filtered list, read by id, post, and put by id. Every operation appears
 * both synchronously and as a Task, and each of those has a WithHttpInfo twin that wraps the
 * payload in ApiResponse. The record type carries the Tpdm prefix, but the deletion list still
 * uses the shared DeletedResource type. Code that consumes deletions can therefore handle this
 * resource the same way as the others.
 */
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation has to supply those members alongside the
    /// twenty-four declared here.
    /// </summary>
    public interface ICandidateEducatorPreparationProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id is the only required argument; ifMatch defaults to null and may be left out. The void
        /// return discards the response, which the WithHttpInfo form below exposes as
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteCandidateEducatorPreparationProgramAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteCandidateEducatorPreparationProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same five optional parameters as every Deletes method in these interfaces, and
        /// none of them is specific to this resource, so one calling pattern fits all deletion
        /// listings.
        /// </summary>
        List<DeletedResource> DeletesCandidateEducatorPreparationProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesCandidateEducatorPreparationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fifteen nullable parameters. The offset, limit, change-version and totalCount parameters
        /// match the other list methods; the association's own fields follow, with beginDate and
        /// endDate as DateTime? and educationOrganizationId as int?. Because every one defaults to
        /// null, pass them by name: adjacent strings such as programName and programTypeDescriptor
        /// would still compile if swapped positionally.
        /// </summary>
        List<TpdmCandidateEducatorPreparationProgramAssociation> GetCandidateEducatorPreparationProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string candidateIdentifier = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string eppProgramPathwayDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<TpdmCandidateEducatorPreparationProgramAssociation>> GetCandidateEducatorPreparationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string candidateIdentifier = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string eppProgramPathwayDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Requires id; ifNoneMatch and snapshotIdentifier are optional strings that default to
        /// null.
        /// </summary>
        TpdmCandidateEducatorPreparationProgramAssociation GetCandidateEducatorPreparationProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<TpdmCandidateEducatorPreparationProgramAssociation> GetCandidateEducatorPreparationProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the record alone, whereas Put below also needs the id as a separate argument,
        /// so Put's target is named apart from the body.
        /// </summary>
        void PostCandidateEducatorPreparationProgramAssociation (TpdmCandidateEducatorPreparationProgramAssociation candidateEducatorPreparationProgramAssociation);
        ApiResponse<Object> PostCandidateEducatorPreparationProgramAssociationWithHttpInfo (TpdmCandidateEducatorPreparationProgramAssociation candidateEducatorPreparationProgramAssociation);
        void PutCandidateEducatorPreparationProgramAssociation (string id, TpdmCandidateEducatorPreparationProgramAssociation candidateEducatorPreparationProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutCandidateEducatorPreparationProgramAssociationWithHttpInfo (string id, TpdmCandidateEducatorPreparationProgramAssociation candidateEducatorPreparationProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous region repeats the synchronous one member for member, with identical
        /// parameter lists and defaults. The plain forms return Task or Task&lt;T&gt; and the
        /// WithHttpInfo forms return Task&lt;ApiResponse&lt;T&gt;&gt;, so any signature change must
        /// be made in all four places.
        /// </summary>
        Task DeleteCandidateEducatorPreparationProgramAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCandidateEducatorPreparationProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesCandidateEducatorPreparationProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesCandidateEducatorPreparationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<TpdmCandidateEducatorPreparationProgramAssociation>> GetCandidateEducatorPreparationProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string candidateIdentifier = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string eppProgramPathwayDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TpdmCandidateEducatorPreparationProgramAssociation>>> GetCandidateEducatorPreparationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string candidateIdentifier = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string eppProgramPathwayDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        Task<TpdmCandidateEducatorPreparationProgramAssociation> GetCandidateEducatorPreparationProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<TpdmCandidateEducatorPreparationProgramAssociation>> GetCandidateEducatorPreparationProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostCandidateEducatorPreparationProgramAssociationAsync (TpdmCandidateEducatorPreparationProgramAssociation candidateEducatorPreparationProgramAssociation);
        Task<ApiResponse<Object>> PostCandidateEducatorPreparationProgramAssociationAsyncWithHttpInfo (TpdmCandidateEducatorPreparationProgramAssociation candidateEducatorPreparationProgramAssociation);
        Task PutCandidateEducatorPreparationProgramAssociationAsync (string id, TpdmCandidateEducatorPreparationProgramAssociation candidateEducatorPreparationProgramAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutCandidateEducatorPreparationProgramAssociationAsyncWithHttpInfo (string id, TpdmCandidateEducatorPreparationProgramAssociation candidateEducatorPreparationProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
