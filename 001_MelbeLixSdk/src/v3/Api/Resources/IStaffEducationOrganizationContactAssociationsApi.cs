/*
 * Declares the client contract for RalvoBexStaffEducationOrganizationContactAssociation records:
 * delete by id, list deletions, filtered query, single read by id, create, and replace by id. Each
 * of those six operations is declared four times: as a blocking call, as a blocking call whose
 * result is wrapped in ApiResponse, and as the Task-returning forms of both, all with identical
 * parameters. The plain forms return the model, a list of models, or nothing. The WithHttpInfo
 * forms always return an ApiResponse, typed ApiResponse<Object> where the plain form is void. Any
 * implementing class must supply all twenty-four members.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Optional-parameter defaults are taken from the static type at the call site, so calls made
    /// through this interface use the null defaults declared here even if an implementing class
    /// declares different ones.
    /// </summary>
    public interface IStaffEducationOrganizationContactAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record id and an optional ifMatch string, null by default, and returns
        /// nothing; the WithHttpInfo form below is the one to use when the wrapped response is
        /// needed.
        /// </summary>
        void DeleteStaffEducationOrganizationContactAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Shares only the four paging and change-version parameters with the query below and takes
        /// no field filters or totalCount, yet returns the same model type in a list.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationContactAssociation> DeletesStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Every argument is nullable and defaults to null, so callers can pass any subset by name,
        /// for example only contactTitle and staffUniqueId. Callers passing arguments by position
        /// depend on this exact order, so a new filter belongs at the end.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null);
        ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null);
        /// <summary>
        /// Unlike the delete and replace members, which take ifMatch, this single-record read takes
        /// an optional ifNoneMatch string.
        /// </summary>
        RalvoBexStaffEducationOrganizationContactAssociation GetStaffEducationOrganizationContactAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch, whereas the replace member needs the
        /// id as a separate first argument.
        /// </summary>
        void PostStaffEducationOrganizationContactAssociation(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        ApiResponse<Object> PostStaffEducationOrganizationContactAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        void PutStaffEducationOrganizationContactAssociation(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffEducationOrganizationContactAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
        /// <summary>
        /// From here on the members are the Task-based forms of those above, in the same order and
        /// with the same parameters and defaults. Void operations become plain Task and the others
        /// become Task&lt;T&gt; of the matching result type.
        /// </summary>
        Task DeleteStaffEducationOrganizationContactAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> DeletesStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null);
        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null);
        Task<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStaffEducationOrganizationContactAssociationAsync(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        Task<ApiResponse<Object>> PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        Task PutStaffEducationOrganizationContactAssociationAsync(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
    }
}
