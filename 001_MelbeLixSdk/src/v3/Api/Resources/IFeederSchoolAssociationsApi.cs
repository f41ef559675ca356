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
    public interface IFeederSchoolAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one feeder school link by identifier. When ifMatch is given, it must equal the
        /// current ETag, or the delete is refused. Throws ApiException when the call fails.
        /// </summary>
        void DeleteFeederSchoolAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Performs the same delete with the status code and headers returned. The data part is
        /// Object because no body comes back.
        /// </summary>
        Client.ApiResponse<Object> DeleteFeederSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted feeder school links as Id and deleted change version, covering deletes
        /// after minChangeVersion and up to maxChangeVersion. A null bound means no limit on that
        /// side. offset skips items and limit caps the page size. For example, offset 200 and limit
        /// 100 gives items 201 to 300 at most.
        /// </summary>
        List<RalvoBexFeederSchoolAssociation> DeletesFeederSchoolAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Runs the same deletes query but also returns the status code and headers.
        /// </summary>
        Client.ApiResponse<List<RalvoBexFeederSchoolAssociation>> DeletesFeederSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Searches feeder school links; every non-null argument is a filter, and all must match
        /// together. beginDate and endDate are exact property filters rather than a date range.
        /// feederSchoolId and schoolId name the two ends of the link, feeder and receiving. When
        /// totalCount is true, the match count is sent in the Total-Count header, which only the
        /// WithHttpInfo form exposes.
        /// </summary>
        List<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null);
        /// <summary>
        /// Runs the same search with headers kept, so the Total-Count header can be read here.
        /// </summary>
        Client.ApiResponse<List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null);
        /// <summary>
        /// Fetches one feeder school link by identifier. ifNoneMatch takes a prior ETag so that an
        /// unchanged resource is not transferred.
        /// </summary>
        RalvoBexFeederSchoolAssociation GetFeederSchoolAssociationsById(string id, string ifNoneMatch = null);
        /// <summary>
        /// Performs the same fetch by identifier with the status code and headers, including the
        /// ETag for later conditional updates or deletes.
        /// </summary>
        Client.ApiResponse<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Upserts by natural key values. The body must not contain the resource id, or the call
        /// results in an error; updating by id goes through PUT.
        /// </summary>
        void PostFeederSchoolAssociation(RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        /// <summary>
        /// Runs the same upsert, also returning the status code and headers.
        /// </summary>
        Client.ApiResponse<Object> PostFeederSchoolAssociationWithHttpInfo(RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        /// <summary>
        /// Updates, or creates under the given identifier if absent. Natural key fields, such as
        /// the school pair, are not changed by this call. When ifMatch is given, the update is
        /// refused on a version change.
        /// </summary>
        void PutFeederSchoolAssociation(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        /// <summary>
        /// Performs the same update by identifier, returning the status code and headers.
        /// </summary>
        Client.ApiResponse<Object> PutFeederSchoolAssociationWithHttpInfo(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteFeederSchoolAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteFeederSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Gets deleted resources based on change version.  The deletes endpoint is used to retrieve the deleted records for a resource. The response includes the Id for the record and its deleted change version. This endpoint returns deletes after the optionally specified minChangeVersion and up to the optionally specified maxChangeVersion.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexFeederSchoolAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexFeederSchoolAssociation>> DeletesFeederSchoolAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Gets deleted resources based on change version.  The deletes endpoint is used to retrieve the deleted records for a resource. The response includes the Id for the record and its deleted change version. This endpoint returns deletes after the optionally specified minChangeVersion and up to the optionally specified maxChangeVersion.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexFeederSchoolAssociation&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexFeederSchoolAssociation>>> DeletesFeederSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results.  The \&quot;totalCount\&quot; feature is available in this GET operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">Month, day, and year of the first day the feeder school is a fed into the receiving school. (optional)</param>
        /// <param name="feederSchoolId">The NCES identifier of the feeder school. (optional)</param>
        /// <param name="schoolId">The NCES identifier of the receiving school. (optional)</param>
        /// <param name="endDate">Month, day, and year of the last day the feeder school is fed into the receiving school. (optional)</param>
        /// <param name="feederRelationshipDescription">Addition information regarding students being fed from one school into another. (optional)</param>
        /// <param name="id">A unique identifier assigned to an association between a an educational entity and another educational entity. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexFeederSchoolAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results.  The \&quot;totalCount\&quot; feature is available in this GET operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">Month, day, and year of the first day the feeder school is a fed into the receiving school. (optional)</param>
        /// <param name="feederSchoolId">The NCES identifier of the feeder school. (optional)</param>
        /// <param name="schoolId">The NCES identifier of the receiving school. (optional)</param>
        /// <param name="endDate">Month, day, and year of the last day the feeder school is fed into the receiving school. (optional)</param>
        /// <param name="feederRelationshipDescription">Addition information regarding students being fed from one school into another. (optional)</param>
        /// <param name="id">A unique identifier assigned to an association between a an educational entity and another educational entity. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexFeederSchoolAssociation&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexFeederSchoolAssociation>>> GetFeederSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexFeederSchoolAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexFeederSchoolAssociation)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="feederSchoolAssociation">The JSON representation of the \&quot;feederSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostFeederSchoolAssociationAsync(RalvoBexFeederSchoolAssociation feederSchoolAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="feederSchoolAssociation">The JSON representation of the \&quot;feederSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostFeederSchoolAssociationAsyncWithHttpInfo(RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, natural key values cannot be changed using this operation, and will not be modified in the database.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="feederSchoolAssociation">The JSON representation of the \&quot;feederSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutFeederSchoolAssociationAsync(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, natural key values cannot be changed using this operation, and will not be modified in the database.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="feederSchoolAssociation">The JSON representation of the \&quot;feederSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutFeederSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
    }

}
