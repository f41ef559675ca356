/*
 * Declares the client contract for RalvoBexStaffEducationOrganizationAssignmentAssociation with
 * six operations: delete one by id, list deletions, query, fetch one by id, create, and replace by
 * id. Every operation appears in four forms. There is a synchronous call returning the payload and
 * a synchronous WithHttpInfo call returning ApiResponse wrapped around the same type. Each of
 * those also has a Task-returning asynchronous version. The query carries twenty optional filters
 * of mixed types, including DateTime?, double? and several int? and string values, which makes
 * parameter order the main hazard for callers. No fields exist here, so state and call ordering
 * belong to implementations.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Twenty-four members plus the IApiAccessor requirements must be implemented. Adding or
    /// reordering parameters breaks both implementers and positional callers.
    /// </summary>
    public interface IStaffEducationOrganizationAssignmentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The void form reports only completion. Use the WithHttpInfo form on the next line when
        /// the ApiResponse&lt;Object&gt; is needed.
        /// </summary>
        void DeleteStaffEducationOrganizationAssignmentAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffEducationOrganizationAssignmentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are int?, and minChangeVersion and maxChangeVersion are long?. All five
        /// arguments default to null, so a bare call passes five nulls.
        /// </summary>
        List<DeletedResource> DeletesStaffEducationOrganizationAssignmentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStaffEducationOrganizationAssignmentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// positionTitle is the nineteenth of twenty parameters, so setting it positionally means
        /// writing eighteen leading arguments first. educationOrganizationId (eighth) and
        /// employmentEducationOrganizationId (twelfth) are both int?, so swapping them still
        /// compiles. Named arguments guard against both problems.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, double? fullTimeEquivalency = null, string id = null, int? orderOfAssignment = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same twenty parameters in the same order as the plain query. Only the return type
        /// differs, wrapping the list in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, double? fullTimeEquivalency = null, string id = null, int? orderOfAssignment = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required. The null defaults of ifNoneMatch and snapshotIdentifier are
        /// compiled into each caller, so changing them has no effect until callers rebuild.
        /// </summary>
        RalvoBexStaffEducationOrganizationAssignmentAssociation GetStaffEducationOrganizationAssignmentAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes just the model. Replace below takes the id separately as its first
        /// argument, with ifMatch optional and last.
        /// </summary>
        void PostStaffEducationOrganizationAssignmentAssociation(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        ApiResponse<Object> PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        /// <summary>
        /// The id is passed apart from the model, so the call does not read it from the body. The
        /// optional ifMatch defaults to null.
        /// </summary>
        void PutStaffEducationOrganizationAssignmentAssociation(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffEducationOrganizationAssignmentAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous members repeat the synchronous signatures exactly. A plain Task return
        /// matches the void synchronous form and yields no payload.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffEducationOrganizationAssignmentAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffEducationOrganizationAssignmentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Same five optional paging and change-version arguments as the synchronous deletions
        /// listing.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStaffEducationOrganizationAssignmentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStaffEducationOrganizationAssignmentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same twenty optional filters, in the same order, as the synchronous query.
        /// fullTimeEquivalency is double?, so an int literal such as 1 converts implicitly and
        /// compiles without a cast.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, double? fullTimeEquivalency = null, string id = null, int? orderOfAssignment = null, string positionTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>>> GetStaffEducationOrganizationAssignmentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, double? fullTimeEquivalency = null, string id = null, int? orderOfAssignment = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the synchronous fetch by id, with only id required.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, like the synchronous create.
        /// </summary>
        System.Threading.Tasks.Task PostStaffEducationOrganizationAssignmentAssociationAsync(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffEducationOrganizationAssignmentAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        /// <summary>
        /// Keep in step with the synchronous Put. Id comes first, the model second, and the
        /// optional ifMatch last.
        /// </summary>
        System.Threading.Tasks.Task PutStaffEducationOrganizationAssignmentAssociationAsync(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffEducationOrganizationAssignmentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
    }
}
