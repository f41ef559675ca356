using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources {
    /// <summary>
    /// Same four-form contract as the association APIs. None of its filters are dates, which is why
    /// this file imports no System namespace; adding a DateTime filter needs that import.
    /// </summary>
    public interface IEducationOrganizationNetworksApi : IApiAccessor {
        /// <summary>
        /// Removes one network by its resource id. ifMatch is an ETag from an earlier read, left
        /// null when none is known.
        /// </summary>
        void DeleteEducationOrganizationNetworkById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning the ApiResponse wrapper with an object body, since nothing is
        /// returned.
        /// </summary>
        ApiResponse<object> DeleteEducationOrganizationNetworkByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages through deleted networks. offset 0 with limit 25 returns at most the first 25. The
        /// change versions bound the synchronization window.
        /// </summary>
        List<RalvoBexEducationOrganizationNetwork> DeletesEducationOrganizationNetworks(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same deleted-records page, wrapped for callers who need response details.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationNetwork>> DeletesEducationOrganizationNetworksWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Seven optional filters, all defaulting to null. Only educationOrganizationNetworkId is
        /// an int? key here, and networkPurposeDescriptor is a string, so a positional mix-up
        /// between those two fails to compile.
        /// </summary>
        List<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworks(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null);
        /// <summary>
        /// Keep this list identical in order to the blocking and Task searches, so positional
        /// callers land on the same filters in every form.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null);
        /// <summary>
        /// Fetches one network by its resource id. ifNoneMatch must come from an earlier read of
        /// this same network.
        /// </summary>
        RalvoBexEducationOrganizationNetwork GetEducationOrganizationNetworksById(string id, string ifNoneMatch = null);
        /// <summary>
        /// Same fetch in wrapper form, exposing response details with the body.
        /// </summary>
        ApiResponse<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes no id; the natural key inside the supplied network decides whether it is created
        /// or updated.
        /// </summary>
        void PostEducationOrganizationNetwork(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        /// <summary>
        /// Same create-or-update, returning the wrapper with an object body.
        /// </summary>
        ApiResponse<object> PostEducationOrganizationNetworkWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        /// <summary>
        /// Replaces the network addressed by id with the supplied body. ifMatch ties the update to
        /// the version last read.
        /// </summary>
        void PutEducationOrganizationNetwork(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        /// <summary>
        /// Same update in wrapper form, with arguments in the void twin's order.
        /// </summary>
        ApiResponse<object> PutEducationOrganizationNetworkWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteEducationOrganizationNetworkByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteEducationOrganizationNetworkByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted Education Organization Networks using the Key Change History. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationNetwork&gt;</returns>
        Task<List<RalvoBexEducationOrganizationNetwork>> DeletesEducationOrganizationNetworksAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted Education Organization Networks using the Key Change History. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationNetwork&gt;)</returns>
        Task<ApiResponse<List<RalvoBexEducationOrganizationNetwork>>> DeletesEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; operation). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationNetworkId">The identifier assigned to an education organization network. (optional)</param>
        /// <param name="networkPurposeDescriptor">The purpose for which the network was organized, such as communication. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationNetwork&gt;</returns>
        Task<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; operation). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationNetworkId">The identifier assigned to an education organization network. (optional)</param>
        /// <param name="networkPurposeDescriptor">The purpose for which the network was organized, such as communication. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationNetwork&gt;)</returns>
        Task<ApiResponse<List<RalvoBexEducationOrganizationNetwork>>> GetEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null);

        /// <summary>
        /// Retrieves specific resources by the specified id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned value of the ETag header on a GET of this resource.  Will return the resource only if it has been modified. (optional)</param>
        /// <returns>Task of RalvoBexEducationOrganizationNetwork</returns>
        Task<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves specific resources by the specified id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned value of the ETag header on a GET of this resource.  Will return the resource only if it has been modified. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationNetwork)</returns>
        Task<ApiResponse<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetwork">The JSON representation of the \&quot;educationOrganizationNetwork\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostEducationOrganizationNetworkAsync(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetwork">The JSON representation of the \&quot;educationOrganizationNetwork\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostEducationOrganizationNetworkAsyncWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetwork">The JSON representation of the \&quot;educationOrganizationNetwork\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutEducationOrganizationNetworkAsync(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetwork">The JSON representation of the \&quot;educationOrganizationNetwork\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutEducationOrganizationNetworkAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
    }
}
