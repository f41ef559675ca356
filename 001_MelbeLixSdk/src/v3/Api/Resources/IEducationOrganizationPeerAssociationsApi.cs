using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEducationOrganizationPeerAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one resource by its identifier and returns nothing, so a caller that needs the
        /// status code or headers must use the WithHttpInfo form. When ifMatch is given, it carries
        /// the ETag last read for this record, and the delete is refused if the resource version
        /// has changed since then. Leaving it null deletes whatever version is current. Throws
        /// ApiException when the call fails.
        /// </summary>
        void DeleteEducationOrganizationPeerAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Does the same delete as the plain form, but returns the response wrapper with status
        /// code and headers. The data part is typed as Object because a delete has no resource body
        /// to hand back.
        /// </summary>
        Client.ApiResponse<Object> DeleteEducationOrganizationPeerAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists records deleted within the change-version window, returning each record's Id and
        /// its deleted change version rather than a full resource. The window covers deletes after
        /// minChangeVersion and up to maxChangeVersion. A null bound leaves that side of the window
        /// open. A synchronizing caller keeps the last change version it processed and passes it as
        /// minChangeVersion on the next run. For example, after handling versions up to 500, the
        /// next call with minChangeVersion 500 returns only later deletes. offset and limit page
        /// through the results. For example, offset 100 with limit 50 skips the first hundred and
        /// returns at most fifty.
        /// </summary>
        List<RalvoBexEducationOrganizationPeerAssociation> DeletesEducationOrganizationPeerAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Runs the same deletes query, but returns the response wrapper as well, so the caller can
        /// read the status code and headers alongside the list.
        /// </summary>
        Client.ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>> DeletesEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Searches by property values; every non-null filter narrows the match, and each null is
        /// left out of the query. When totalCount is true, the full count of matches comes back in
        /// the Total-Count header. This plain form discards headers, so only the WithHttpInfo form
        /// can read that count. offset and limit page through results, and the change-version
        /// bounds restrict results to a synchronization window. Here id filters on the resource
        /// identifier and is distinct from the id used by the ById calls.
        /// </summary>
        List<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null);
        /// <summary>
        /// Runs the same search as the plain form but keeps the response wrapper. Use this form
        /// when totalCount is true, since the Total-Count header is only readable here.
        /// </summary>
        Client.ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null);
        /// <summary>
        /// Fetches one resource by its identifier. When ifNoneMatch is given, it holds a previously
        /// returned ETag, so that an unchanged resource is not transferred again. Callers should be
        /// ready for no new body in that case.
        /// </summary>
        RalvoBexEducationOrganizationPeerAssociation GetEducationOrganizationPeerAssociationsById(string id, string ifNoneMatch = null);
        /// <summary>
        /// Returns the same fetch by identifier together with status code and headers. This lets
        /// the caller read the ETag to pass later as ifMatch or ifNoneMatch.
        /// </summary>
        Client.ApiResponse<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates by the natural key values in the body (an upsert). The body must not
        /// carry the resource id, which results in an error. Updating by id is done with PUT
        /// instead.
        /// </summary>
        void PostEducationOrganizationPeerAssociation(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        /// <summary>
        /// Runs the same upsert as the plain form, returning status code and headers with an Object
        /// data part. Any identifier the server reports for the created record arrives in those
        /// headers.
        /// </summary>
        Client.ApiResponse<Object> PostEducationOrganizationPeerAssociationWithHttpInfo(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        /// <summary>
        /// Updates or creates the resource at the given identifier, creating it under that
        /// identifier if it does not exist. Natural key values in the body are not changed by this
        /// call. When ifMatch is given, the update is refused if the stored version no longer
        /// matches that ETag.
        /// </summary>
        void PutEducationOrganizationPeerAssociation(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        /// <summary>
        /// Does the same update by identifier as the plain form, with status code and headers
        /// returned in the response wrapper.
        /// </summary>
        Client.ApiResponse<Object> PutEducationOrganizationPeerAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteEducationOrganizationPeerAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteEducationOrganizationPeerAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Gets deleted resources based on change version.  The deletes endpoint is used to retrieve the deleted records for a resource. The response includes the Id for the record and its deleted change version. This endpoint returns deletes after the optionally specified minChangeVersion and up to the optionally specified maxChangeVersion.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationPeerAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationPeerAssociation>> DeletesEducationOrganizationPeerAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Gets deleted resources based on change version.  The deletes endpoint is used to retrieve the deleted records for a resource. The response includes the Id for the record and its deleted change version. This endpoint returns deletes after the optionally specified minChangeVersion and up to the optionally specified maxChangeVersion.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationPeerAssociation&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>>> DeletesEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results.  The \&quot;totalCount\&quot; feature is available in this GET operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="educationOrganizationId">The unique identifier for the educational entity related to the peer education organization association. (optional)</param>
        /// <param name="peerEducationOrganizationId">The education entity being linked to the peering education entity association. (optional)</param>
        /// <param name="id">A unique identifier assigned to an educational entity. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationPeerAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results.  The \&quot;totalCount\&quot; feature is available in this GET operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="educationOrganizationId">The unique identifier for the educational entity related to the peer education organization association. (optional)</param>
        /// <param name="peerEducationOrganizationId">The education entity being linked to the peering education entity association. (optional)</param>
        /// <param name="id">A unique identifier assigned to an educational entity. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationPeerAssociation&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>>> GetEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexEducationOrganizationPeerAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationPeerAssociation)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationPeerAssociation">The JSON representation of the \&quot;educationOrganizationPeerAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostEducationOrganizationPeerAssociationAsync(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationPeerAssociation">The JSON representation of the \&quot;educationOrganizationPeerAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostEducationOrganizationPeerAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, natural key values cannot be changed using this operation, and will not be modified in the database.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="educationOrganizationPeerAssociation">The JSON representation of the \&quot;educationOrganizationPeerAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutEducationOrganizationPeerAssociationAsync(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, natural key values cannot be changed using this operation, and will not be modified in the database.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="educationOrganizationPeerAssociation">The JSON representation of the \&quot;educationOrganizationPeerAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutEducationOrganizationPeerAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
    }

}
