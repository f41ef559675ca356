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
    public interface IEducationServiceCentersApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one service center by identifier. When ifMatch is given, it must match the
        /// current ETag, or the delete is refused because the resource version has changed. With
        /// null, the delete proceeds against the current version. Throws ApiException when the call
        /// fails.
        /// </summary>
        void DeleteEducationServiceCenterById(string id, string ifMatch = null);
        /// <summary>
        /// Performs the same delete but returns the status code and headers. The data part is
        /// Object since a delete has no body.
        /// </summary>
        Client.ApiResponse<Object> DeleteEducationServiceCenterByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted service centers as Id plus deleted change version, covering deletes after
        /// minChangeVersion and up to maxChangeVersion. A null bound leaves that end of the window
        /// open. offset and limit page the list. For example, offset 0 and limit 25 returns the
        /// first twenty-five at most. Feeding the highest version seen back in as minChangeVersion
        /// picks up only newer deletes on the next call.
        /// </summary>
        List<RalvoBexEducationServiceCenter> DeletesEducationServiceCenters(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Runs the same deletes query, also returning the status code and headers.
        /// </summary>
        Client.ApiResponse<List<RalvoBexEducationServiceCenter>> DeletesEducationServiceCentersWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Searches service centers by property values. Each non-null filter narrows the results;
        /// null filters are omitted. totalCount true asks for the match count in the Total-Count
        /// header, which this plain form does not expose. The change-version bounds limit results
        /// to a synchronization window.
        /// </summary>
        List<RalvoBexEducationServiceCenter> GetEducationServiceCenters(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null);
        /// <summary>
        /// Runs the same search but keeps headers, so the Total-Count value is only readable
        /// through this form.
        /// </summary>
        Client.ApiResponse<List<RalvoBexEducationServiceCenter>> GetEducationServiceCentersWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null);
        /// <summary>
        /// Fetches one service center by identifier. ifNoneMatch holds an earlier ETag, so an
        /// unchanged resource is not sent again.
        /// </summary>
        RalvoBexEducationServiceCenter GetEducationServiceCentersById(string id, string ifNoneMatch = null);
        /// <summary>
        /// Performs the same fetch by identifier with headers kept, including the ETag needed for
        /// later conditional calls.
        /// </summary>
        Client.ApiResponse<RalvoBexEducationServiceCenter> GetEducationServiceCentersByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Upserts by the natural key values in the body. Including the resource id in the body
        /// causes an error; use PUT to update by id.
        /// </summary>
        void PostEducationServiceCenter(RalvoBexEducationServiceCenter educationServiceCenter);
        /// <summary>
        /// Runs the same upsert, returning the status code and headers with an Object data part.
        /// </summary>
        Client.ApiResponse<Object> PostEducationServiceCenterWithHttpInfo(RalvoBexEducationServiceCenter educationServiceCenter);
        /// <summary>
        /// Updates, or creates under this identifier if absent. Natural key values are not modified
        /// by this call. When ifMatch is given, the update is refused if the version has changed.
        /// </summary>
        void PutEducationServiceCenter(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
        /// <summary>
        /// Performs the same update by identifier, returning the status code and headers.
        /// </summary>
        Client.ApiResponse<Object> PutEducationServiceCenterWithHttpInfo(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteEducationServiceCenterByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteEducationServiceCenterByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Gets deleted resources based on change version.  The deletes endpoint is used to retrieve the deleted records for a resource. The response includes the Id for the record and its deleted change version. This endpoint returns deletes after the optionally specified minChangeVersion and up to the optionally specified maxChangeVersion.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationServiceCenter&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexEducationServiceCenter>> DeletesEducationServiceCentersAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Gets deleted resources based on change version.  The deletes endpoint is used to retrieve the deleted records for a resource. The response includes the Id for the record and its deleted change version. This endpoint returns deletes after the optionally specified minChangeVersion and up to the optionally specified maxChangeVersion.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationServiceCenter&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexEducationServiceCenter>>> DeletesEducationServiceCentersAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results.  The \&quot;totalCount\&quot; feature is available in this GET operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="educationServiceCenterId">The unique identifier for the Education Service Center. (optional)</param>
        /// <param name="stateEducationAgencyId">The unique identifier for the State Education Agency. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationServiceCenter&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexEducationServiceCenter>> GetEducationServiceCentersAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results.  The \&quot;totalCount\&quot; feature is available in this GET operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="educationServiceCenterId">The unique identifier for the Education Service Center. (optional)</param>
        /// <param name="stateEducationAgencyId">The unique identifier for the State Education Agency. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationServiceCenter&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexEducationServiceCenter>>> GetEducationServiceCentersAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexEducationServiceCenter</returns>
        System.Threading.Tasks.Task<RalvoBexEducationServiceCenter> GetEducationServiceCentersByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEducationServiceCenter)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexEducationServiceCenter>> GetEducationServiceCentersByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationServiceCenter">The JSON representation of the \&quot;educationServiceCenter\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostEducationServiceCenterAsync(RalvoBexEducationServiceCenter educationServiceCenter);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationServiceCenter">The JSON representation of the \&quot;educationServiceCenter\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostEducationServiceCenterAsyncWithHttpInfo(RalvoBexEducationServiceCenter educationServiceCenter);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, natural key values cannot be changed using this operation, and will not be modified in the database.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="educationServiceCenter">The JSON representation of the \&quot;educationServiceCenter\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutEducationServiceCenterAsync(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, natural key values cannot be changed using this operation, and will not be modified in the database.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="educationServiceCenter">The JSON representation of the \&quot;educationServiceCenter\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutEducationServiceCenterAsyncWithHttpInfo(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
    }

}
