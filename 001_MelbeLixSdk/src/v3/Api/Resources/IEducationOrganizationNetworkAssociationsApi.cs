/*
 * Declares the client contract for network association records. It has the same six operations as
 * the other resource interfaces: delete by id, the change-version Deletes call, a filtered list,
 * fetch by id, create, and replace. Each comes in synchronous and Task-returning forms, and each
 * form has a plain variant and a WithHttpInfo variant. Optional parameters all default to null, so
 * omitting one leaves that value null rather than substituting a number or empty string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor. It adds no members of its own beyond the resource operations below.
    /// </summary>
    public interface IEducationOrganizationNetworkAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The required id is a string, not an int, even though the list filters identify
        /// organizations by int?. ifMatch is optional.
        /// </summary>
        void DeleteEducationOrganizationNetworkAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt;, since the void delete has no payload type.
        /// </summary>
        ApiResponse<object> DeleteEducationOrganizationNetworkAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes four paging and change-version parameters only and returns a list of the
        /// association model.
        /// </summary>
        List<RalvoBexEducationOrganizationNetworkAssociation> DeletesEducationOrganizationNetworkAssociations(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>> DeletesEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        /// <summary>
        /// Takes ten optional parameters. After paging, the change-version window and totalCount
        /// come memberEducationOrganizationId and educationOrganizationNetworkId, both int?, and
        /// then beginDate, endDate and id. Because the two ids share a type and sit side by side, a
        /// positional call such as (0, 25, null, null, null, 7, 12) gives 7 to the member and 12 to
        /// the network. Reversing them still compiles.
        /// </summary>
        List<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociations(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? memberEducationOrganizationId = default, int? educationOrganizationNetworkId = default, System.DateTime? beginDate = default, System.DateTime? endDate = default, string id = default);

        ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? memberEducationOrganizationId = default, int? educationOrganizationNetworkId = default, System.DateTime? beginDate = default, System.DateTime? endDate = default, string id = default);

        /// <summary>
        /// Fetches one record by string id. ifNoneMatch is optional, and this is the only operation
        /// here that takes it.
        /// </summary>
        RalvoBexEducationOrganizationNetworkAssociation GetEducationOrganizationNetworkAssociationsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes the model alone. There is no id parameter, and the call returns nothing.
        /// </summary>
        void PostEducationOrganizationNetworkAssociation(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);

        ApiResponse<object> PostEducationOrganizationNetworkAssociationWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);

        /// <summary>
        /// Replace takes the id separately from the body, with ifMatch last and optional.
        /// </summary>
        void PutEducationOrganizationNetworkAssociation(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);

        ApiResponse<object> PutEducationOrganizationNetworkAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);

        /// <summary>
        /// The asynchronous members start here and match the synchronous ones parameter for
        /// parameter.
        /// </summary>
        Task DeleteEducationOrganizationNetworkAssociationByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteEducationOrganizationNetworkAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexEducationOrganizationNetworkAssociation>> DeletesEducationOrganizationNetworkAssociationsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        Task<ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>>> DeletesEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        /// <summary>
        /// The same ten parameters in the same order as the synchronous list call.
        /// </summary>
        Task<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? memberEducationOrganizationId = default, int? educationOrganizationNetworkId = default, System.DateTime? beginDate = default, System.DateTime? endDate = default, string id = default);

        Task<ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>>> GetEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? memberEducationOrganizationId = default, int? educationOrganizationNetworkId = default, System.DateTime? beginDate = default, System.DateTime? endDate = default, string id = default);

        Task<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostEducationOrganizationNetworkAssociationAsync(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);

        Task<ApiResponse<object>> PostEducationOrganizationNetworkAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);

        Task PutEducationOrganizationNetworkAssociationAsync(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);

        /// <summary>
        /// Differs from the plain async replace only in wrapping the result in
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        Task<ApiResponse<object>> PutEducationOrganizationNetworkAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
    }
}
