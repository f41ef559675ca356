namespace DormeRel.Sdk.v3.Api.Resources
{
    using global::System;
    using global::System.Collections.Generic;
    using global::RestSharp;
    using global::DormeRel.Sdk.Client;
    using global::DormeRel.Sdk.v3.Models.Resources;

    /// <summary>
    /// GetAcademicWeeks has twelve optional parameters, and several share a type: weekIdentifier,
    /// id and snapshotIdentifier are strings, schoolId and totalInstructionalDays are int?, and
    /// beginDate and endDate are DateTime?. Swapping any such pair still compiles, so callers
    /// should pass these by name.
    /// </summary>
    public interface IAcademicWeeksApi : IApiAccessor
    {
        /// <summary>
        /// The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn&#39;t exist, an error will be returned.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteAcademicWeekById(string id, string ifMatch = null);

        /// <summary>
        /// The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn&#39;t exist, an error will be returned.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteAcademicWeekByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The deletes operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesAcademicWeeks(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);

        /// <summary>
        /// The deletes operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesAcademicWeeksWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// The GET operation retrieves resources based on the resource type.  For more complex queries, the use of the HTTP POST operation and a query object can be used.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="weekIdentifier">The week identifier within a school year (SchoolId + SchoolYear). (optional)</param>
        /// <param name="schoolId">A numeric identifier assigned to schools. (optional)</param>
        /// <param name="beginDate">The first date of the week. (optional)</param>
        /// <param name="endDate">The last date of the week. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <param name="totalInstructionalDays">The total number of instructional days during this week. (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>List&lt;RalvoBexAcademicWeek&gt;</returns>
        List<RalvoBexAcademicWeek> GetAcademicWeeks(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string weekIdentifier = null, int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = null, int? totalInstructionalDays = default(int?), string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation retrieves resources based on the resource type.  For more complex queries, the use of the HTTP POST operation and a query object can be used.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="weekIdentifier">The week identifier within a school year (SchoolId + SchoolYear). (optional)</param>
        /// <param name="schoolId">A numeric identifier assigned to schools. (optional)</param>
        /// <param name="beginDate">The first date of the week. (optional)</param>
        /// <param name="endDate">The last date of the week. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <param name="totalInstructionalDays">The total number of instructional days during this week. (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAcademicWeek&gt;</returns>
        ApiResponse<List<RalvoBexAcademicWeek>> GetAcademicWeeksWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string weekIdentifier = null, int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = null, int? totalInstructionalDays = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// The GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>RalvoBexAcademicWeek</returns>
        RalvoBexAcademicWeek GetAcademicWeeksById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>ApiResponse of RalvoBexAcademicWeek</returns>
        ApiResponse<RalvoBexAcademicWeek> GetAcademicWeeksByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based upon the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek">The JSON representation of the \&quot;academicWeek\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostAcademicWeek(RalvoBexAcademicWeek academicWeek);

        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based upon the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek">The JSON representation of the \&quot;academicWeek\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostAcademicWeekWithHttpInfo(RalvoBexAcademicWeek academicWeek);
        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, internal columns for the resource such as CreateDate will also be ignored if present.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="academicWeek">The JSON representation of the updated \&quot;academicWeek\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutAcademicWeek(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, internal columns for the resource such as CreateDate will also be ignored if present.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="academicWeek">The JSON representation of the updated \&quot;academicWeek\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutAcademicWeekWithHttpInfo(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        /// <summary>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will be returned.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteAcademicWeekByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will be returned.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAcademicWeekByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletes operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAcademicWeeksAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);

        /// <summary>
        /// The deletes operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAcademicWeeksAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// The GET operation retrieves resources based on the resource type.  For more complex queries, the use of the HTTP POST operation and a query object can be used.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="weekIdentifier">The week identifier within a school year (SchoolId + SchoolYear). (optional)</param>
        /// <param name="schoolId">A numeric identifier assigned to schools. (optional)</param>
        /// <param name="beginDate">The first date of the week. (optional)</param>
        /// <param name="endDate">The last date of the week. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <param name="totalInstructionalDays">The total number of instructional days during this week. (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAcademicWeek&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexAcademicWeek>> GetAcademicWeeksAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string weekIdentifier = null, int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = null, int? totalInstructionalDays = default(int?), string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation retrieves resources based on the resource type.  For more complex queries, the use of the HTTP POST operation and a query object can be used.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="weekIdentifier">The week identifier within a school year (SchoolId + SchoolYear). (optional)</param>
        /// <param name="schoolId">A numeric identifier assigned to schools. (optional)</param>
        /// <param name="beginDate">The first date of the week. (optional)</param>
        /// <param name="endDate">The last date of the week. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <param name="totalInstructionalDays">The total number of instructional days during this week. (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAcademicWeek&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAcademicWeek>>> GetAcademicWeeksAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string weekIdentifier = null, int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = null, int? totalInstructionalDays = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// The GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>Task of RalvoBexAcademicWeek</returns>
        System.Threading.Tasks.Task<RalvoBexAcademicWeek> GetAcademicWeeksByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">The identifier for the snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAcademicWeek)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicWeek>> GetAcademicWeeksByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based upon the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek">The JSON representation of the \&quot;academicWeek\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostAcademicWeekAsync(RalvoBexAcademicWeek academicWeek);

        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based upon the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek">The JSON representation of the \&quot;academicWeek\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostAcademicWeekAsyncWithHttpInfo(RalvoBexAcademicWeek academicWeek);
        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, internal columns for the resource such as CreateDate will also be ignored if present.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="academicWeek">The JSON representation of the updated \&quot;academicWeek\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutAcademicWeekAsync(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, internal columns for the resource such as CreateDate will also be ignored if present.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="academicWeek">The JSON representation of the updated \&quot;academicWeek\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutAcademicWeekAsyncWithHttpInfo(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
    }
}
