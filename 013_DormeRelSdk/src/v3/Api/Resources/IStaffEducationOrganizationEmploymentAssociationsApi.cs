/*
 * Declares the client contract for one resource through six operations: delete by id, list
 * deletions, list query, get by id, create and replace. Each operation comes in four forms,
 * blocking or Task-returning, and plain or WithHttpInfo. A plain form returns the bare result, or
 * nothing. Its WithHttpInfo twin returns ApiResponse typed over that same result, with object in
 * place of a void result. Every optional argument defaults to null, so an omitted argument and an
 * explicit null reach an implementer the same way.
 */
using System;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// An implementing class must supply all 24 members below, plus whatever IApiAccessor declares.
    /// The async half mirrors the sync half member for member and in the same order, so a signature
    /// change on one line belongs on its counterpart in the other half too.
    /// </summary>
    public interface IStaffEducationOrganizationEmploymentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch defaults to null. Because the plain form is void, a
        /// caller on this path gets no value back; the WithHttpInfo twin is the variant that
        /// returns something.
        /// </summary>
        void DeleteStaffEducationOrganizationEmploymentAssociationById(string id, string ifMatch = null);

        ApiResponse<object> DeleteStaffEducationOrganizationEmploymentAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Shares the paging, change-version and snapshotIdentifier parameters of the list query
        /// but takes no field filters and no totalCount flag. Offset and limit are int? while the
        /// version bounds are long?, so a bound such as 3,000,000,000, which is past int.MaxValue,
        /// still fits.
        /// </summary>
        List<DeletedResource> DeletesStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes twenty optional parameters, nine of them strings, three DateTime? and two double?,
        /// which makes positional calls fragile. For example, inserting a new string parameter
        /// before department would still compile and silently shift every later string argument of
        /// a positional caller, so named arguments are the safer way to call this. The same list,
        /// in the same order, recurs in the other three list-query forms.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns one model rather than a list. Both ifNoneMatch and snapshotIdentifier are
        /// optional, and snapshotIdentifier is the same trailing parameter the list and deletion
        /// queries take.
        /// </summary>
        RalvoBexStaffEducationOrganizationEmploymentAssociation GetStaffEducationOrganizationEmploymentAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the model, with no separate id or ifMatch argument, unlike replace,
        /// which needs the id passed apart from the body.
        /// </summary>
        void PostStaffEducationOrganizationEmploymentAssociation(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);

        ApiResponse<object> PostStaffEducationOrganizationEmploymentAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);

        void PutStaffEducationOrganizationEmploymentAssociation(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);

        ApiResponse<object> PutStaffEducationOrganizationEmploymentAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);

        /// <summary>
        /// The Task-returning counterparts start here. The forms with no result return a bare Task,
        /// and their WithHttpInfo twins return Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task DeleteStaffEducationOrganizationEmploymentAssociationByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteStaffEducationOrganizationEmploymentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>>> GetStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);

        Task<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostStaffEducationOrganizationEmploymentAssociationAsync(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);

        Task<ApiResponse<object>> PostStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);

        Task PutStaffEducationOrganizationEmploymentAssociationAsync(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);

        Task<ApiResponse<object>> PutStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
    }

}
