using System.Collections.Generic;
using MelbeLix.Sdk.Client;

using MelbeLix.Sdk.v6.Models.Resources;

// ReSharper disable InconsistentNaming

namespace MelbeLix.Sdk.v6.Api.Resources;
/// <summary>
/// Every operation comes in four shapes: a blocking call, a blocking call returning ApiResponse, an
/// asynchronous call returning Task, and an asynchronous call returning a Task of ApiResponse. An
/// implementing class must supply all four. A change to one signature has to be repeated in the
/// other three, or the implementation stops compiling and the four shapes start accepting different
/// arguments.
/// </summary>
public interface IStudentCohortAssociationsApi : IApiAccessor
{
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="ifMatch"></param>
    /// <returns></returns>
    void DeleteStudentCohortAssociationById(string id, string ifMatch = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="ifMatch"></param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> DeleteStudentCohortAssociationByIdWithHttpInfo(string id, string ifMatch = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves deleted resources based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexStudentCohortAssociationDelete&gt;</returns>
    List<TrackedChangesRalvoBexStudentCohortAssociationDelete> DeletesStudentCohortAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves deleted resources based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentCohortAssociationDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="cohortIdentifier"> (optional)</param>
    /// <param name="educationOrganizationId"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;RalvoBexStudentCohortAssociation&gt;</returns>
    List<RalvoBexStudentCohortAssociation> GetStudentCohortAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), System.DateTime? beginDate = default(System.DateTime?), string cohortIdentifier = default(string), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), System.DateTime? endDate = default(System.DateTime?), string id = default(string), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <returns>ApiResponse of List&lt;RalvoBexStudentCohortAssociation&gt;</returns>
    ApiResponse<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), System.DateTime? beginDate = default(System.DateTime?), string cohortIdentifier = default(string), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), System.DateTime? endDate = default(System.DateTime?), string id = default(string), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier. 
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>RalvoBexStudentCohortAssociation</returns>
    RalvoBexStudentCohortAssociation GetStudentCohortAssociationsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier. 
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of RalvoBexStudentCohortAssociation</returns>
    ApiResponse<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves key changes based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexStudentCohortAssociationKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange> KeyChangesStudentCohortAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves key changes based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentCohortAssociationKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="studentCohortAssociation"> </param>
    /// <returns></returns>
    void PostStudentCohortAssociation(RalvoBexStudentCohortAssociation studentCohortAssociation);

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="studentCohortAssociation"> </param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PostStudentCohortAssociationWithHttpInfo(RalvoBexStudentCohortAssociation studentCohortAssociation);
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Updates a resource based on the resource identifier.The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, includes an optional If-Match HTTP header to support simple concurrency.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="studentCohortAssociation"> </param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns></returns>
    void PutStudentCohortAssociation(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Updates a resource based on the resource identifier.The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, includes an optional If-Match HTTP header to support simple concurrency.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="studentCohortAssociation"> </param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PutStudentCohortAssociationWithHttpInfo(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="ifMatch"></param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task DeleteStudentCohortAssociationByIdAsync(string id, string ifMatch = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="ifMatch"></param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentCohortAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves deleted resources based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentCohortAssociationDelete&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves deleted resources based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentCohortAssociationDelete&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>>> DeletesStudentCohortAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="cohortIdentifier"> (optional)</param>
    /// <param name="educationOrganizationId"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;RalvoBexStudentCohortAssociation&gt;</returns>
    System.Threading.Tasks.Task<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), System.DateTime? beginDate = default(System.DateTime?), string cohortIdentifier = default(string), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), System.DateTime? endDate = default(System.DateTime?), string id = default(string), string snapshotIdentifier = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="cohortIdentifier"> (optional)</param>
    /// <param name="educationOrganizationId"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentCohortAssociation&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCohortAssociation>>> GetStudentCohortAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), System.DateTime? beginDate = default(System.DateTime?), string cohortIdentifier = default(string), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), System.DateTime? endDate = default(System.DateTime?), string id = default(string), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier. 
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of RalvoBexStudentCohortAssociation</returns>
    System.Threading.Tasks.Task<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier. 
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexStudentCohortAssociation)</returns>
    System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves key changes based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentCohortAssociationKeyChange&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves key changes based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentCohortAssociationKeyChange&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>>> KeyChangesStudentCohortAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="studentCohortAssociation"> </param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PostStudentCohortAssociationAsync(RalvoBexStudentCohortAssociation studentCohortAssociation);

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="studentCohortAssociation"> </param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<object>> PostStudentCohortAssociationAsyncWithHttpInfo(RalvoBexStudentCohortAssociation studentCohortAssociation);
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Updates a resource based on the resource identifier.The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, includes an optional If-Match HTTP header to support simple concurrency.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="studentCohortAssociation"> </param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PutStudentCohortAssociationAsync(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Updates a resource based on the resource identifier.The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, includes an optional If-Match HTTP header to support simple concurrency.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="studentCohortAssociation"> </param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<object>> PutStudentCohortAssociationAsyncWithHttpInfo(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = default(string));
}
