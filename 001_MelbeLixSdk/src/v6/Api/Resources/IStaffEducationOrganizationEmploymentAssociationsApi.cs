/*
 * Declares the client contract for a second resource collection, following the same pattern as the
 * contact associations interface: each operation has a synchronous and a Task-based form, and each
 * of those has a plain version and a version returning ApiResponse. It extends IApiAccessor, so
 * implementations must also meet that contract. The list query here has a much wider filter set,
 * which mixes strings with nullable DateTime, int and double values. Every optional parameter
 * defaults to null, and the signatures require no order of calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// There are twenty-eight members, fourteen in each region, and the async names add Async
    /// before any WithHttpInfo suffix. An operation added here needs all four of its forms.
    /// </summary>
    public interface IStaffEducationOrganizationEmploymentAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the id as a string and an optional ifMatch. It returns void, so the status and
        /// headers are only available through the WithHttpInfo form below it.
        /// </summary>
        void DeleteStaffEducationOrganizationEmploymentAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// The payload type is Object because the delete declares no typed body.
        /// </summary>
        ApiResponse<Object> DeleteStaffEducationOrganizationEmploymentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked-change delete entries, not current records. The change-version bounds
        /// are long?, while offset and limit are int?.
        /// </summary>
        List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationDelete> DeletesStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationDelete>> DeletesStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has twenty optional parameters: paging, version bounds and totalCount, then filters. Of
        /// these, hireDate, endDate and offerDate are DateTime?, fullTimeEquivalency and hourlyWage
        /// are double?, and educationOrganizationId is int?. Five string filters run back to back
        /// from credentialIdentifier through department, so a positional call that swaps two of
        /// them still compiles. Named arguments avoid that mistake. Reordering these parameters
        /// would silently change the meaning of existing positional calls.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);
        /// <summary>
        /// Matches the plain list call parameter for parameter. Only the return type changes, to an
        /// ApiResponse wrapping the list.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by id, with optional ifNoneMatch and snapshotIdentifier strings. This
        /// plain form returns the model directly.
        /// </summary>
        RalvoBexStaffEducationOrganizationEmploymentAssociation GetStaffEducationOrganizationEmploymentAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same six parameters as the deletes listing, but returns KeyChange entries, so
        /// reading key changes and reading deletions are separate calls.
        /// </summary>
        List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationKeyChange> KeyChangesStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationKeyChange>> KeyChangesStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id. The put below needs both.
        /// </summary>
        void PostStaffEducationOrganizationEmploymentAssociation(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
        ApiResponse<Object> PostStaffEducationOrganizationEmploymentAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
        /// <summary>
        /// Addresses the record by id and sends the full model, with ifMatch optional. It returns
        /// nothing, so outcome details come only from the WithHttpInfo form.
        /// </summary>
        void PutStaffEducationOrganizationEmploymentAssociation(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffEducationOrganizationEmploymentAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member returns Task or Task&lt;T&gt;, where T equals the synchronous return
        /// type. The void operations become a plain Task, and their WithHttpInfo forms become
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task DeleteStaffEducationOrganizationEmploymentAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStaffEducationOrganizationEmploymentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationDelete>> DeletesStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationDelete>>> DeletesStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same twenty optional arguments, in the same order, as the synchronous list
        /// call, so a positional call carries over unchanged. The same risk of swapping adjacent
        /// strings applies.
        /// </summary>
        Task<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>>> GetStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the model inside a Task; the WithHttpInfo form below adds the ApiResponse
        /// wrapper.
        /// </summary>
        Task<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationKeyChange>> KeyChangesStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationKeyChange>>> KeyChangesStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task, so awaiting it only completes or throws.
        /// </summary>
        Task PostStaffEducationOrganizationEmploymentAssociationAsync(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
        Task<ApiResponse<Object>> PostStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
        /// <summary>
        /// Mirrors the synchronous put, taking the id first, then the model, then an optional
        /// ifMatch.
        /// </summary>
        Task PutStaffEducationOrganizationEmploymentAssociationAsync(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
