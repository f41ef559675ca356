/*
 * Declares the client contract for staff education organization assignment association resources.
 * Every operation comes as a synchronous method and an Async Task method, each with a plain form
 * and an ApiResponse<T> WithHttpInfo form. Void plain forms pair with ApiResponse<Object>. The
 * list query here has the longest parameter list of these interfaces, at eighteen optional
 * arguments, so its four declarations need the most care when edited. Nullable parameters default
 * to null, letting callers supply only the filters they use.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// An implementation must provide these 24 members and those of IApiAccessor.
    /// </summary>
    public interface IStaffEducationOrganizationAssignmentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Requires only the id; ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteStaffEducationOrganizationAssignmentAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffEducationOrganizationAssignmentAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes paging and change-version bounds only, and returns a list of the model type,
        /// whereas the delete-by-id method above returns nothing.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationAssignmentAssociation> DeletesStaffEducationOrganizationAssignmentAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> DeletesStaffEducationOrganizationAssignmentAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All eighteen parameters are optional. Setting employmentHireDate positionally needs
        /// thirteen preceding arguments, since it is the fourteenth. educationOrganizationId
        /// (eighth) and employmentEducationOrganizationId (twelfth) are both int?, so swapping them
        /// still compiles. beginDate, employmentHireDate and endDate are all DateTime?, so the same
        /// risk applies to them. Prefer named arguments.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, string id = null, int? orderOfAssignment = null, string positionTitle = null);
        /// <summary>
        /// Shares its eighteen-parameter list with the plain method and both Async list methods.
        /// Any added, removed or reordered filter has to change all four declarations together.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, string id = null, int? orderOfAssignment = null, string positionTitle = null);
        /// <summary>
        /// The id is required here, while in the list method it is the sixteenth optional filter.
        /// </summary>
        RalvoBexStaffEducationOrganizationAssignmentAssociation GetStaffEducationOrganizationAssignmentAssociationsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes only the model, so the id argument that Put requires is absent.
        /// </summary>
        void PostStaffEducationOrganizationAssignmentAssociation (RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        ApiResponse<Object> PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo (RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        /// <summary>
        /// Requires both an id and the model, with ifMatch as an optional trailing argument.
        /// </summary>
        void PutStaffEducationOrganizationAssignmentAssociation (string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffEducationOrganizationAssignmentAssociationWithHttpInfo (string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);

        /// <summary>
        /// Mirrors the synchronous block above one for one: a void result becomes Task and a T
        /// result becomes Task&lt;T&gt;, with identical parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffEducationOrganizationAssignmentAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>>DeleteStaffEducationOrganizationAssignmentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Same four paging and change-version arguments as the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> DeletesStaffEducationOrganizationAssignmentAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>>> DeletesStaffEducationOrganizationAssignmentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same eighteen parameters in the same order as the synchronous list call, so the
        /// positional hazards described there apply unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, string id = null, int? orderOfAssignment = null, string positionTitle = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>>> GetStaffEducationOrganizationAssignmentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, string id = null, int? orderOfAssignment = null, string positionTitle = null);
        /// <summary>
        /// As with the synchronous form, ifNoneMatch is the only optional argument.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociationsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStaffEducationOrganizationAssignmentAssociationAsync (RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>>PostStaffEducationOrganizationAssignmentAssociationAsyncWithHttpInfo (RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        System.Threading.Tasks.Task PutStaffEducationOrganizationAssignmentAssociationAsync (string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        /// <summary>
        /// The last member; the wrapper carries no model, matching
        /// PutStaffEducationOrganizationAssignmentAssociationWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>>PutStaffEducationOrganizationAssignmentAssociationAsyncWithHttpInfo (string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
    }
}
