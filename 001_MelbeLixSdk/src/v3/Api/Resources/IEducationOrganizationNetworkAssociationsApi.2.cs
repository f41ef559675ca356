using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources {
    /// <summary>
    /// Mirrors the intervention prescription association contract member for member. Each operation
    /// has blocking and Task forms, each either body-only or wrapped in ApiResponse, and
    /// implementers must supply every one with matching parameter lists.
    /// </summary>
    public interface IEducationOrganizationNetworkAssociationsApi : IApiAccessor {
        /// <summary>
        /// Removes one network membership by its resource id. ifMatch holds an ETag from an earlier
        /// read so the delete targets that version; it stays at its null default when none is
        /// known.
        /// </summary>
        void DeleteEducationOrganizationNetworkAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning the ApiResponse wrapper. Its body type is object because the void
        /// twin yields no resource.
        /// </summary>
        ApiResponse<object> DeleteEducationOrganizationNetworkAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages through deleted memberships. offset 100 with limit 50 skips 100 items and returns
        /// at most the next 50. The two change versions bound the synchronization window.
        /// </summary>
        List<RalvoBexEducationOrganizationNetworkAssociation> DeletesEducationOrganizationNetworkAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same deleted-records page, wrapped in ApiResponse for callers who need the response
        /// details.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>> DeletesEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Ten optional filters, all defaulting to null. memberEducationOrganizationId and
        /// educationOrganizationNetworkId are adjacent int? values: Get(0, 100, null, null, true,
        /// 255901, 42) means member 255901 in network 42. Swapping them still compiles, so naming
        /// these arguments is the safer habit.
        /// </summary>
        List<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null);
        /// <summary>
        /// Keep these parameters in the same order as the blocking search and both Task searches. A
        /// reorder in one form alone would shift positional arguments for callers that move between
        /// forms.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null);
        /// <summary>
        /// Fetches one membership by its resource id. ifNoneMatch must be an ETag returned by an
        /// earlier read of this same resource.
        /// </summary>
        RalvoBexEducationOrganizationNetworkAssociation GetEducationOrganizationNetworkAssociationsById(string id, string ifNoneMatch = null);
        /// <summary>
        /// Same fetch in wrapper form, where the response details are visible alongside the body.
        /// </summary>
        ApiResponse<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes no id, because the service matches on natural key values carried in the body.
        /// Resending a membership with an existing key updates it instead of duplicating it.
        /// </summary>
        void PostEducationOrganizationNetworkAssociation(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        /// <summary>
        /// Same create-or-update, returning the wrapper; object because nothing is deserialized.
        /// </summary>
        ApiResponse<object> PostEducationOrganizationNetworkAssociationWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        /// <summary>
        /// Replaces the membership addressed by id with the supplied body. ifMatch ties the update
        /// to the version last read.
        /// </summary>
        void PutEducationOrganizationNetworkAssociation(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
        /// <summary>
        /// Same update in wrapper form, keeping id, body and ifMatch in the void twin's order.
        /// </summary>
        ApiResponse<object> PutEducationOrganizationNetworkAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteEducationOrganizationNetworkAssociationByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteEducationOrganizationNetworkAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted Education Organization Network Associations using the Key Change History. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationNetworkAssociation&gt;</returns>
        Task<List<RalvoBexEducationOrganizationNetworkAssociation>> DeletesEducationOrganizationNetworkAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted Education Organization Network Associations using the Key Change History. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationNetworkAssociation&gt;)</returns>
        Task<ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>>> DeletesEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; operation). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="memberEducationOrganizationId">This value is retrieved from the &#39;educationOrganizationId&#39; claim that is sent as part of the Oauth token upon login. (optional)</param>
        /// <param name="educationOrganizationNetworkId">The identifier assigned to an education organization network. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which the member organization's association to the education organization network begins. (optional)</param>
        /// <param name="endDate">The month, day, and year on which the member organization's association to the education organization network ends. (optional)</param>
        /// <param name="id">The locally assigned UUID for the Education Organization Network Association resource. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationNetworkAssociation&gt;</returns>
        Task<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; operation). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="memberEducationOrganizationId">This value is retrieved from the &#39;educationOrganizationId&#39; claim that is sent as part of the Oauth token upon login. (optional)</param>
        /// <param name="educationOrganizationNetworkId">The identifier assigned to an education organization network. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which the member organization&#39;s association to the education organization network begins. (optional)</param>
        /// <param name="endDate">The month, day, and year on which the member organization&#39;s association to the education organization network ends. (optional)</param>
        /// <param name="id">The locally assigned UUID for the Education Organization Network Association resource. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationNetworkAssociation&gt;)</returns>
        Task<ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>>> GetEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null);

        /// <summary>
        /// Retrieves specific resources by the specified id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned value of the ETag header on a GET of this resource.  Will return the resource only if it has been modified. (optional)</param>
        /// <returns>Task of RalvoBexEducationOrganizationNetworkAssociation</returns>
        Task<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves specific resources by the specified id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned value of the ETag header on a GET of this resource.  Will return the resource only if it has been modified. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationNetworkAssociation)</returns>
        Task<ApiResponse<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetworkAssociation">The JSON representation of the \&quot;educationOrganizationNetworkAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostEducationOrganizationNetworkAssociationAsync(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetworkAssociation">The JSON representation of the \&quot;educationOrganizationNetworkAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostEducationOrganizationNetworkAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetworkAssociation">The JSON representation of the \&quot;educationOrganizationNetworkAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutEducationOrganizationNetworkAssociationAsync(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetworkAssociation">The JSON representation of the \&quot;educationOrganizationNetworkAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutEducationOrganizationNetworkAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
    }
}
