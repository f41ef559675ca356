/*
 * Declares the operations a client exposes for staff education organization assignment association
 * records: delete by id, list removed entries, query with filters, fetch by id, create and
 * replace. Each operation comes in four forms, either synchronous or Task-based, and either
 * returning the payload directly or wrapped in ApiResponse through the WithHttpInfo suffix. Its
 * shape matches the discipline incident and contact association interfaces except for the filter
 * list of the query members. That list is the longest here, covering dates, identifiers,
 * descriptors and numeric fields.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor and adds 24 members. A change to the query signature must be applied
    /// to all four query forms at once, because they share one parameter list and implementations
    /// must match each exactly.
    /// </summary>
    public interface IStaffEducationOrganizationAssignmentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the id as a string and an optional ifMatch. It returns nothing, so the response
        /// wrapper is only available from the next member.
        /// </summary>
        void DeleteStaffEducationOrganizationAssignmentAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffEducationOrganizationAssignmentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deleted-entries listing shares the same five optional arguments as every other
        /// Deletes member: int? offset and limit, long? change-version bounds, and
        /// snapshotIdentifier. None of its arguments filter on assignment fields.
        /// </summary>
        List<DeletedResource> DeletesStaffEducationOrganizationAssignmentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStaffEducationOrganizationAssignmentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// There are twenty optional parameters: offset, limit, the change-version pair and
        /// totalCount, then fourteen filters, with snapshotIdentifier last. Dates are DateTime?,
        /// fullTimeEquivalency is double? and orderOfAssignment is int?, so an omitted filter stays
        /// null rather than becoming zero or a default date. To set positionTitle, the nineteenth
        /// parameter, a positional call would need eighteen values before it, which is why named
        /// arguments are the practical choice.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, double? fullTimeEquivalency = null, string id = null, int? orderOfAssignment = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the identical twenty parameters. Any edit to the list above must be repeated here
        /// and in both async query members.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, double? fullTimeEquivalency = null, string id = null, int? orderOfAssignment = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// A single fetch by id, with optional ifNoneMatch and snapshotIdentifier. None of the
        /// query filters apply here.
        /// </summary>
        RalvoBexStaffEducationOrganizationAssignmentAssociation GetStaffEducationOrganizationAssignmentAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes just the model. Put below additionally takes a separate string id before
        /// the model and an optional ifMatch last.
        /// </summary>
        void PostStaffEducationOrganizationAssignmentAssociation(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        ApiResponse<Object> PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        void PutStaffEducationOrganizationAssignmentAssociation(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffEducationOrganizationAssignmentAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        /// <summary>
        /// The async counterparts follow in the same order as the synchronous block. Each returns
        /// Task, or Task of the synchronous return type, with unchanged parameters.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffEducationOrganizationAssignmentAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffEducationOrganizationAssignmentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStaffEducationOrganizationAssignmentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStaffEducationOrganizationAssignmentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async query repeats the twenty-parameter list, so the positional-argument caveat
        /// above holds here too.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, double? fullTimeEquivalency = null, string id = null, int? orderOfAssignment = null, string positionTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>>> GetStaffEducationOrganizationAssignmentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, double? fullTimeEquivalency = null, string id = null, int? orderOfAssignment = null, string positionTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffEducationOrganizationAssignmentAssociationAsync(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffEducationOrganizationAssignmentAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        System.Threading.Tasks.Task PutStaffEducationOrganizationAssignmentAssociationAsync(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffEducationOrganizationAssignmentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
    }
}
