using System.Collections.Generic;
using MelbeLix.Sdk.Client;

using MelbeLix.Sdk.v6.Models.Resources;

// ReSharper disable InconsistentNaming

namespace MelbeLix.Sdk.v6.Api.Resources;
/// <summary>
/// Every operation comes in four shapes: a blocking call, a blocking call returning ApiResponse, an
/// asynchronous call returning Task, and an asynchronous call returning a Task of ApiResponse. An
/// implementing class must supply all four, so a signature change has to be repeated in the other
/// three. The operation set matches IStudentCohortAssociationsApi, but the record and
/// tracked-change types carry the Edfixcrdc prefix instead of RalvoBex. Code written once for both
/// interfaces cannot share those types, even where the call shapes line up.
/// </summary>
public interface IStudentCommunityProviderLocationAssociationsApi : IApiAccessor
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
    void DeleteStudentCommunityProviderLocationAssociationById(string id, string ifMatch = default(string));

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
    ApiResponse<object> DeleteStudentCommunityProviderLocationAssociationByIdWithHttpInfo(string id, string ifMatch = default(string));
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
    /// <returns>List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete&gt;</returns>
    List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete> DeletesStudentCommunityProviderLocationAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves deleted resources based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete&gt;</returns>
    ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete>> DeletesStudentCommunityProviderLocationAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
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
    /// <param name="communityProviderId"> (optional)</param>
    /// <param name="communityProviderLocationId"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="reasonExitedDescriptor"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="enrollmentStatus"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;EdfixcrdcStudentCommunityProviderLocationAssociation&gt;</returns>
    List<EdfixcrdcStudentCommunityProviderLocationAssociation> GetStudentCommunityProviderLocationAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), System.DateTime? beginDate = default(System.DateTime?), int? communityProviderId = default(int?), int? communityProviderLocationId = default(int?), string studentUniqueId = default(string), string reasonExitedDescriptor = default(string), System.DateTime? endDate = default(System.DateTime?), string enrollmentStatus = default(string), string id = default(string), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <returns>ApiResponse of List&lt;EdfixcrdcStudentCommunityProviderLocationAssociation&gt;</returns>
    ApiResponse<List<EdfixcrdcStudentCommunityProviderLocationAssociation>> GetStudentCommunityProviderLocationAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), System.DateTime? beginDate = default(System.DateTime?), int? communityProviderId = default(int?), int? communityProviderLocationId = default(int?), string studentUniqueId = default(string), string reasonExitedDescriptor = default(string), System.DateTime? endDate = default(System.DateTime?), string enrollmentStatus = default(string), string id = default(string), string snapshotIdentifier = default(string));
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
    /// <returns>EdfixcrdcStudentCommunityProviderLocationAssociation</returns>
    EdfixcrdcStudentCommunityProviderLocationAssociation GetStudentCommunityProviderLocationAssociationsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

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
    /// <returns>ApiResponse of EdfixcrdcStudentCommunityProviderLocationAssociation</returns>
    ApiResponse<EdfixcrdcStudentCommunityProviderLocationAssociation> GetStudentCommunityProviderLocationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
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
    /// <returns>List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange&gt;</returns>
    List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange> KeyChangesStudentCommunityProviderLocationAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Retrieves key changes based on change version
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange>> KeyChangesStudentCommunityProviderLocationAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="studentCommunityProviderLocationAssociation"> </param>
    /// <returns></returns>
    void PostStudentCommunityProviderLocationAssociation(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="studentCommunityProviderLocationAssociation"> </param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PostStudentCommunityProviderLocationAssociationWithHttpInfo(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Updates a resource based on the resource identifier.The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, includes an optional If-Match HTTP header to support simple concurrency.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="studentCommunityProviderLocationAssociation"> </param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns></returns>
    void PutStudentCommunityProviderLocationAssociation(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Updates a resource based on the resource identifier.The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, includes an optional If-Match HTTP header to support simple concurrency.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="studentCommunityProviderLocationAssociation"> </param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PutStudentCommunityProviderLocationAssociationWithHttpInfo(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = default(string));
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
    System.Threading.Tasks.Task DeleteStudentCommunityProviderLocationAssociationByIdAsync(string id, string ifMatch = default(string));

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
    System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentCommunityProviderLocationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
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
    /// <returns>Task of List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete>> DeletesStudentCommunityProviderLocationAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete>>> DeletesStudentCommunityProviderLocationAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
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
    /// <param name="communityProviderId"> (optional)</param>
    /// <param name="communityProviderLocationId"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="reasonExitedDescriptor"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="enrollmentStatus"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;EdfixcrdcStudentCommunityProviderLocationAssociation&gt;</returns>
    System.Threading.Tasks.Task<List<EdfixcrdcStudentCommunityProviderLocationAssociation>> GetStudentCommunityProviderLocationAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), System.DateTime? beginDate = default(System.DateTime?), int? communityProviderId = default(int?), int? communityProviderLocationId = default(int?), string studentUniqueId = default(string), string reasonExitedDescriptor = default(string), System.DateTime? endDate = default(System.DateTime?), string enrollmentStatus = default(string), string id = default(string), string snapshotIdentifier = default(string));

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
    /// <param name="communityProviderId"> (optional)</param>
    /// <param name="communityProviderLocationId"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="reasonExitedDescriptor"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="enrollmentStatus"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;EdfixcrdcStudentCommunityProviderLocationAssociation&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcStudentCommunityProviderLocationAssociation>>> GetStudentCommunityProviderLocationAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), System.DateTime? beginDate = default(System.DateTime?), int? communityProviderId = default(int?), int? communityProviderLocationId = default(int?), string studentUniqueId = default(string), string reasonExitedDescriptor = default(string), System.DateTime? endDate = default(System.DateTime?), string enrollmentStatus = default(string), string id = default(string), string snapshotIdentifier = default(string));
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
    /// <returns>Task of EdfixcrdcStudentCommunityProviderLocationAssociation</returns>
    System.Threading.Tasks.Task<EdfixcrdcStudentCommunityProviderLocationAssociation> GetStudentCommunityProviderLocationAssociationsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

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
    /// <returns>Task of ApiResponse (EdfixcrdcStudentCommunityProviderLocationAssociation)</returns>
    System.Threading.Tasks.Task<ApiResponse<EdfixcrdcStudentCommunityProviderLocationAssociation>> GetStudentCommunityProviderLocationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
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
    /// <returns>Task of List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange>> KeyChangesStudentCommunityProviderLocationAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange>>> KeyChangesStudentCommunityProviderLocationAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="studentCommunityProviderLocationAssociation"> </param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PostStudentCommunityProviderLocationAssociationAsync(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="studentCommunityProviderLocationAssociation"> </param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<object>> PostStudentCommunityProviderLocationAssociationAsyncWithHttpInfo(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Updates a resource based on the resource identifier.The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, includes an optional If-Match HTTP header to support simple concurrency.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="studentCommunityProviderLocationAssociation"> </param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PutStudentCommunityProviderLocationAssociationAsync(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = default(string));

    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// Updates a resource based on the resource identifier.The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, includes an optional If-Match HTTP header to support simple concurrency.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id"></param>
    /// <param name="studentCommunityProviderLocationAssociation"> </param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<object>> PutStudentCommunityProviderLocationAssociationAsyncWithHttpInfo(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = default(string));
}
