/*
 * Declares the client contract for RalvoBexStaffEducationOrganizationEmploymentAssociation
 * records, with the same six operations as its sibling contracts: remove by id, list deletions,
 * filtered query, single read, create and replace. Each operation comes in blocking and
 * Task-returning forms, and each of those in a plain and a WithHttpInfo variant, giving
 * twenty-four members that an implementer must all provide. What sets this contract apart is the
 * breadth of its query: nineteen optional arguments mixing string, int?, bool?, DateTime? and
 * double? types.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so a reference of this type also exposes whatever that base interface
    /// declares. Changing any signature here breaks every implementing class until it is updated to
    /// match.
    /// </summary>
    public interface IStaffEducationOrganizationEmploymentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Removal by id returns nothing in this form; the optional ifMatch string defaults to null
        /// and may be omitted.
        /// </summary>
        void DeleteStaffEducationOrganizationEmploymentAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffEducationOrganizationEmploymentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes just the paging and change-version window (offset, limit, minChangeVersion and
        /// maxChangeVersion) and none of the field filters, and returns a list of the same
        /// employment model.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationEmploymentAssociation> DeletesStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> DeletesStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Nineteen optional parameters make positional calls fragile: a caller passing values in
        /// order must count to reach hourlyWage at position seventeen, after offset, limit, the two
        /// change versions, totalCount and eleven field filters. Named arguments are therefore the
        /// practical form, and any new filter should go last so existing positional calls stay
        /// bound to the right parameters.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null);
        /// <summary>
        /// Keeps a parameter list identical to the plain query above, in the same order and with
        /// the same null defaults, so when a filter is added both members must change together.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null);
        /// <summary>
        /// Fetches one record by id; this read accepts the optional ifNoneMatch string, not
        /// ifMatch.
        /// </summary>
        RalvoBexStaffEducationOrganizationEmploymentAssociation GetStaffEducationOrganizationEmploymentAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes the model alone, whereas replace below also needs the id as its first
        /// argument and accepts an optional ifMatch.
        /// </summary>
        void PostStaffEducationOrganizationEmploymentAssociation(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
        ApiResponse<Object> PostStaffEducationOrganizationEmploymentAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
        void PutStaffEducationOrganizationEmploymentAssociation(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffEducationOrganizationEmploymentAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
        /// <summary>
        /// The Task-based block mirrors the blocking members one for one in order and signature.
        /// Void operations map to Task, and value-returning ones map to Task of the same type.
        /// </summary>
        Task DeleteStaffEducationOrganizationEmploymentAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStaffEducationOrganizationEmploymentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> DeletesStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>>> DeletesStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the same nineteen-argument list as the blocking query: hireDate, endDate and
        /// offerDate are DateTime?, fullTimeEquivalency and hourlyWage are double?, and all of them
        /// default to null.
        /// </summary>
        Task<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null);
        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>>> GetStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null);
        Task<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStaffEducationOrganizationEmploymentAssociationAsync(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
        Task<ApiResponse<Object>> PostStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
        Task PutStaffEducationOrganizationEmploymentAssociationAsync(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
    }
}
