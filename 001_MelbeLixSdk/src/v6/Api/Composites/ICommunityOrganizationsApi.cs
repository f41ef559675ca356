using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Client contract for the community organization resource. Each operation comes as a pair: the
    /// plain form returns only the deserialized body, and the WithHttpInfo form returns an
    /// ApiResponse that also carries the status code and headers. Callers that need the ETag for a
    /// later conditional PUT or DELETE, or the Total-Count header, have to use the WithHttpInfo
    /// form, because the plain form drops the headers. Every blocking member has an asynchronous
    /// twin further down with the same parameters, so a change to a signature here has to be made
    /// to both halves and to the implementing class, or the class stops compiling against the
    /// interface.
    /// </summary>
    public interface ICommunityOrganizationsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by resource id, which is the service's surrogate key and not the organization
        /// identifier used in the filters. When ifMatch is supplied, the delete happens only if the
        /// stored version still has that ETag. When it is left null, the delete happens whatever
        /// has changed since the caller last read the resource. If the id is not present, the
        /// service returns an error rather than treating the call as a no-op.
        /// </summary>
        void DeleteCommunityOrganizationById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, but the ApiResponse is returned so the status code and headers can be
        /// checked. The body type is object because the operation has no payload.
        /// </summary>
        ApiResponse<object> DeleteCommunityOrganizationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Reads the deletion log within a change-version window so that a synchronizing client can
        /// remove records it copied earlier. Both bounds are optional; leaving both null returns
        /// deletions from the whole log, one page at a time. Paging uses offset and limit, which
        /// default on the service side to 0 and 25. For example, offset 50 with limit 25 returns
        /// the third page. When paging a window, keep minChangeVersion and maxChangeVersion the
        /// same on every page, or the pages will not cover the same set.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityOrganizationDelete> DeletesCommunityOrganizations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletion log with headers. Setting totalCount to true adds a Total-Count header, which
        /// can only be read through this form; the plain form discards it.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexCommunityOrganizationDelete>> DeletesCommunityOrganizationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Filtered search. Every argument left null is omitted from the query, so calling with no
        /// arguments returns the first 25 organizations. communityOrganizationId filters on the
        /// natural identifier of the organization, while the id string used by the by-id, PUT and
        /// DELETE operations is the surrogate key. The two are not interchangeable. An empty list
        /// means nothing matched; it is not an error.
        /// </summary>
        List<RalvoBexCommunityOrganization> GetCommunityOrganizations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Filtered search with status and headers. Use this form with totalCount true to learn how
        /// many pages to request. For example, a Total-Count of 60 at limit 25 needs offsets 0, 25
        /// and 50.
        /// </summary>
        ApiResponse<List<RalvoBexCommunityOrganization>> GetCommunityOrganizationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexCommunityOrganization</returns>
        RalvoBexCommunityOrganization GetCommunityOrganizationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCommunityOrganization</returns>
        ApiResponse<RalvoBexCommunityOrganization> GetCommunityOrganizationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads the log of records whose natural key values changed, within the change-version
        /// window. A client that keys its local copy on the natural key has to apply these entries,
        /// or its rows stop matching the service's rows. The paging and window rules are the same
        /// as for the deletion log.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityOrganizationKeyChange> KeyChangesCommunityOrganizations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change log with status and headers, including Total-Count when totalCount is true.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexCommunityOrganizationKeyChange>> KeyChangesCommunityOrganizationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Upsert by natural key: the service decides whether to insert or update from the key
        /// fields in the body. Per the remarks on the asynchronous form, the body must not carry
        /// the resource id, because an id there results in an error. A change of key fields is
        /// therefore not an update of an existing record through this call; it matches a different
        /// record or creates a new one.
        /// </summary>
        void PostCommunityOrganization(RalvoBexCommunityOrganization communityOrganization);
        /// <summary>
        /// Upsert with the ApiResponse, which lets the caller tell a create from an update by
        /// status code and read the new ETag from the headers.
        /// </summary>
        ApiResponse<object> PostCommunityOrganizationWithHttpInfo(RalvoBexCommunityOrganization communityOrganization);
        /// <summary>
        /// Full update by surrogate id. Any id inside the body is ignored, so the path id alone
        /// decides which record is replaced. The service refuses an update that would change the
        /// natural key; for that case, delete the record and post a new one. Pass ifMatch with the
        /// ETag from the last read so that a concurrent change makes the call fail instead of being
        /// silently overwritten.
        /// </summary>
        void PutCommunityOrganization(string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be updated. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCommunityOrganizationWithHttpInfo(string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will be returned.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be deleted. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCommunityOrganizationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will be returned.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be deleted. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCommunityOrganizationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCommunityOrganizationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityOrganizationDelete>> DeletesCommunityOrganizationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCommunityOrganizationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityOrganizationDelete>>> DeletesCommunityOrganizationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="communityOrganizationId">The identifier of the Community  Organization.  The identifier for the Community  Organization is the Federal Adminisration for Children &amp; Families (ACF) Organization Identification Numbers.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCommunityOrganization&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCommunityOrganization>> GetCommunityOrganizationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="communityOrganizationId">The identifier of the Community  Organization.  The identifier for the Community  Organization is the Federal Adminisration for Children &amp; Families (ACF) Organization Identification Numbers.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCommunityOrganization&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCommunityOrganization>>> GetCommunityOrganizationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexCommunityOrganization</returns>
        System.Threading.Tasks.Task<RalvoBexCommunityOrganization> GetCommunityOrganizationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCommunityOrganization)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCommunityOrganization>> GetCommunityOrganizationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves resources with changed key values based on change version.
        /// </summary>
        /// <remarks>
        /// The KEYCHANGES operation is used to retrieve resources that have had their key values changed.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCommunityOrganizationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityOrganizationKeyChange>> KeyChangesCommunityOrganizationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves resources with changed key values based on change version.
        /// </summary>
        /// <remarks>
        /// The KEYCHANGES operation is used to retrieve resources that have had their key values changed.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCommunityOrganizationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityOrganizationKeyChange>>> KeyChangesCommunityOrganizationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCommunityOrganizationAsync(RalvoBexCommunityOrganization communityOrganization);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostCommunityOrganizationAsyncWithHttpInfo(RalvoBexCommunityOrganization communityOrganization);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is configured to disallow PUTs that result in the \&quot;Natural Key\&quot; (as opposed to the \&quot;Surrogate Key\&quot;) of the resource being changed.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be updated. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCommunityOrganizationAsync(string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is configured to disallow PUTs that result in the \&quot;Natural Key\&quot; (as opposed to the \&quot;Surrogate Key\&quot;) of the resource being changed.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be updated. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCommunityOrganizationAsyncWithHttpInfo(string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
    }
}
