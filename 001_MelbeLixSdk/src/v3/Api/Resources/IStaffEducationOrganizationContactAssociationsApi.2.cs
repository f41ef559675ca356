/*
 * Declares the client contract for RalvoBexStaffEducationOrganizationContactAssociation records:
 * delete by id, a paged Deletes listing, a filtered list read, read by id, create, and replace by
 * id. Each operation is declared four times: a blocking call returning the payload, a blocking
 * call returning ApiResponse of that payload, and the same two as Task-returning methods. The
 * blocking set comes first and the async set repeats it in the same order. An implementing class
 * must supply every member, plus whatever IApiAccessor declares.
 */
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
    /// The members that return nothing (delete by id, post, put) have WithHttpInfo forms typed as
    /// ApiResponse&lt;object&gt;. The other WithHttpInfo forms wrap their own return type.
    /// </summary>
    public interface IStaffEducationOrganizationContactAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch defaults to null, so a caller that leaves it out hands null
        /// to the implementation.
        /// </summary>
        void DeleteStaffEducationOrganizationContactAssociationById (string id, string ifMatch = null);

        ApiResponse<object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Unlike the by-id delete, this takes no id and returns a list of the model type. Its four
        /// parameters are the same paging and change-version values that open the filtered Get
        /// below, in the same order.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationContactAssociation> DeletesStaffEducationOrganizationContactAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// All eleven parameters are optional and nullable. Callers may pass them by position, e.g.
        /// (0, 25) sets offset 0 and limit 25, so adding a parameter anywhere but the end would
        /// shift their arguments.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null);

        /// <summary>
        /// Keeps the exact parameter list of the method above and differs only in wrapping the list
        /// in ApiResponse. A change to either should be made to both async counterparts too.
        /// </summary>
        ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null);

        /// <summary>
        /// Returns a single model rather than a list. This operation is the only one here that
        /// takes ifNoneMatch.
        /// </summary>
        RalvoBexStaffEducationOrganizationContactAssociation GetStaffEducationOrganizationContactAssociationsById (string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Post takes only the model with no id argument, whereas Put below needs an id, the model
        /// and an optional ifMatch.
        /// </summary>
        void PostStaffEducationOrganizationContactAssociation (RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);

        ApiResponse<object> PostStaffEducationOrganizationContactAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);

        void PutStaffEducationOrganizationContactAssociation (string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);

        ApiResponse<object> PutStaffEducationOrganizationContactAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);

        /// <summary>
        /// From here the Task-returning members mirror the blocking ones one for one with the same
        /// defaults. Plain Task stands for the void forms and Task&lt;ApiResponse&lt;object&gt;&gt;
        /// for their WithHttpInfo forms.
        /// </summary>
        Task DeleteStaffEducationOrganizationContactAssociationByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> DeletesStaffEducationOrganizationContactAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null);

        Task<ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null);

        Task<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdAsync (string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostStaffEducationOrganizationContactAssociationAsync (RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);

        Task<ApiResponse<object>> PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);

        Task PutStaffEducationOrganizationContactAssociationAsync (string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);

        Task<ApiResponse<object>> PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
    }
}
