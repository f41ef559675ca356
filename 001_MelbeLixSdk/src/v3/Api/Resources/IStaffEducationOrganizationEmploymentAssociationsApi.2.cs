/*
 * Declares the client contract for RalvoBexStaffEducationOrganizationEmploymentAssociation records
 * with the same six operations as the other resource interfaces. Each operation has four forms:
 * blocking payload, blocking ApiResponse, and the async Task versions of both. The async block
 * repeats the blocking block member by member in the same order, and corresponding members share
 * parameter lists and defaults. System is imported here because several list filters are
 * DateTime?, which the contact-association interface does not need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using MelbeLix.Sdk.v3.Models.Resources;
using MelbeLix.Sdk.Client;
using Polly;
using Polly.Registry;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// An implementer must provide all twenty-four members plus those inherited from IApiAccessor.
    /// </summary>
    public interface IStaffEducationOrganizationEmploymentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch is an optional string defaulting to null.
        /// </summary>
        void DeleteStaffEducationOrganizationEmploymentAssociationById (string id, string ifMatch = null);

        ApiResponse<object> DeleteStaffEducationOrganizationEmploymentAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes no id and returns a list of the model. Its parameters match the first four of the
        /// filtered Get, so a paging loop written for one can reuse the same offset and limit
        /// values for the other.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationEmploymentAssociation> DeletesStaffEducationOrganizationEmploymentAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> DeletesStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Nineteen optional parameters in a fixed order: five shared paging and change-version
        /// values, then fourteen model filters. hireDate, endDate and offerDate are DateTime?,
        /// fullTimeEquivalency and hourlyWage are double? so fractional values such as 0.5 can be
        /// passed, and educationOrganizationId is int?. Because all defaults are null, callers
        /// usually pass by name, but positional callers would break if a parameter were inserted
        /// before the end.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null);

        /// <summary>
        /// Must carry the same nineteen parameters, in the same order, as the method above and its
        /// two async forms at the end of the interface.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null);

        /// <summary>
        /// Returns one model, not a list. ifNoneMatch appears only on this operation's four forms.
        /// </summary>
        RalvoBexStaffEducationOrganizationEmploymentAssociation GetStaffEducationOrganizationEmploymentAssociationsById (string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes the model alone. Replace below takes the id separately from the model,
        /// along with an optional ifMatch.
        /// </summary>
        void PostStaffEducationOrganizationEmploymentAssociation (RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);

        ApiResponse<object> PostStaffEducationOrganizationEmploymentAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);

        void PutStaffEducationOrganizationEmploymentAssociation (string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);

        ApiResponse<object> PutStaffEducationOrganizationEmploymentAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);

        /// <summary>
        /// The async members start here and follow the blocking order. Task without a result
        /// replaces void, and Task&lt;ApiResponse&lt;object&gt;&gt; replaces
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        Task DeleteStaffEducationOrganizationEmploymentAssociationByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteStaffEducationOrganizationEmploymentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> DeletesStaffEducationOrganizationEmploymentAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>>> DeletesStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The longest signature in the interface. Keep it identical to the blocking
        /// GetStaffEducationOrganizationEmploymentAssociations when either changes.
        /// </summary>
        Task<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null);

        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>>> GetStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null);

        Task<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdAsync (string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostStaffEducationOrganizationEmploymentAssociationAsync (RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);

        Task<ApiResponse<object>> PostStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);

        Task PutStaffEducationOrganizationEmploymentAssociationAsync (string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);

        Task<ApiResponse<object>> PutStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
    }
}
