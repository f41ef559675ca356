/*
 * Declares the client contract for education organization network records, with the same six
 * operations in four call shapes. The plain variants return the model, a list of models, or
 * nothing. The WithHttpInfo variants return ApiResponse of the same type, or of object where the
 * plain variant returns nothing. Its list call takes fewer filters than either association
 * interface.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor like the other resource interfaces.
    /// </summary>
    public interface IEducationOrganizationNetworksApi : IApiAccessor
    {
        /// <summary>
        /// The id is required. ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteEducationOrganizationNetworkById(string id, string ifMatch = null);

        ApiResponse<object> DeleteEducationOrganizationNetworkByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes only paging and the change-version window, the same four parameters as in the
        /// other interfaces.
        /// </summary>
        List<RalvoBexEducationOrganizationNetwork> DeletesEducationOrganizationNetworks(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        ApiResponse<List<RalvoBexEducationOrganizationNetwork>> DeletesEducationOrganizationNetworksWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        /// <summary>
        /// Takes seven optional parameters. The two filters are educationOrganizationNetworkId, an
        /// int?, and networkPurposeDescriptor, a string. There are no date filters and no id
        /// filter, unlike the association list calls.
        /// </summary>
        List<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworks(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationNetworkId = default, string networkPurposeDescriptor = default);

        ApiResponse<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationNetworkId = default, string networkPurposeDescriptor = default);

        /// <summary>
        /// Returns a single network model. ifNoneMatch is optional.
        /// </summary>
        RalvoBexEducationOrganizationNetwork GetEducationOrganizationNetworksById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes the model only and returns nothing.
        /// </summary>
        void PostEducationOrganizationNetwork(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);

        ApiResponse<object> PostEducationOrganizationNetworkWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);

        /// <summary>
        /// Replace takes id, body, and an optional ifMatch, in that order.
        /// </summary>
        void PutEducationOrganizationNetwork(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);

        ApiResponse<object> PutEducationOrganizationNetworkWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);

        /// <summary>
        /// The async counterparts follow, with the same parameter lists as above.
        /// </summary>
        Task DeleteEducationOrganizationNetworkByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteEducationOrganizationNetworkByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexEducationOrganizationNetwork>> DeletesEducationOrganizationNetworksAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        Task<ApiResponse<List<RalvoBexEducationOrganizationNetwork>>> DeletesEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        /// <summary>
        /// Same seven parameters and order as the synchronous list call.
        /// </summary>
        Task<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationNetworkId = default, string networkPurposeDescriptor = default);

        Task<ApiResponse<List<RalvoBexEducationOrganizationNetwork>>> GetEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationNetworkId = default, string networkPurposeDescriptor = default);

        Task<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostEducationOrganizationNetworkAsync(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);

        Task<ApiResponse<object>> PostEducationOrganizationNetworkAsyncWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);

        Task PutEducationOrganizationNetworkAsync(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);

        /// <summary>
        /// Like every WithHttpInfo member here, it differs from its plain twin only in its return
        /// type.
        /// </summary>
        Task<ApiResponse<object>> PutEducationOrganizationNetworkAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
    }
}
