using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPostSecondaryEventsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        void DeletePostSecondaryEventById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletePostSecondaryEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryEventDelete&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryEventDelete> DeletesPostSecondaryEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryEventDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;RalvoBexPostSecondaryEvent&gt;</returns>
        List<RalvoBexPostSecondaryEvent> GetPostSecondaryEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexPostSecondaryEvent&gt;</returns>
        ApiResponse<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexPostSecondaryEvent</returns>
        RalvoBexPostSecondaryEvent GetPostSecondaryEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexPostSecondaryEvent</returns>
        ApiResponse<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryEventKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryEventKeyChange> KeyChangesPostSecondaryEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryEventKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryEvent">The JSON representation of the \&quot;postSecondaryEvent\&quot; resource to be created or updated.</param>
        void PostPostSecondaryEvent(RalvoBexPostSecondaryEvent postSecondaryEvent);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryEvent">The JSON representation of the \&quot;postSecondaryEvent\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostPostSecondaryEventWithHttpInfo(RalvoBexPostSecondaryEvent postSecondaryEvent);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postSecondaryEvent">The JSON representation of the \&quot;postSecondaryEvent\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        void PutPostSecondaryEvent(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postSecondaryEvent">The JSON representation of the \&quot;postSecondaryEvent\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutPostSecondaryEventWithHttpInfo(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePostSecondaryEventByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPostSecondaryEventDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPostSecondaryEventDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>>> DeletesPostSecondaryEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexPostSecondaryEvent&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPostSecondaryEvent&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryEvent>>> GetPostSecondaryEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexPostSecondaryEvent</returns>
        System.Threading.Tasks.Task<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexPostSecondaryEvent)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPostSecondaryEventKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPostSecondaryEventKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>>> KeyChangesPostSecondaryEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryEvent">The JSON representation of the \&quot;postSecondaryEvent\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPostSecondaryEventAsync(RalvoBexPostSecondaryEvent postSecondaryEvent);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryEvent">The JSON representation of the \&quot;postSecondaryEvent\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryEventAsyncWithHttpInfo(RalvoBexPostSecondaryEvent postSecondaryEvent);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postSecondaryEvent">The JSON representation of the \&quot;postSecondaryEvent\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPostSecondaryEventAsync(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postSecondaryEvent">The JSON representation of the \&quot;postSecondaryEvent\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryEventAsyncWithHttpInfo(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
