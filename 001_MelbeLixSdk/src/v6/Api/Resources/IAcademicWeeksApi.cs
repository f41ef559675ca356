using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Contract for academic week records. It follows the same create, read, update, delete and
    /// tracked change shape as the descriptor contracts, but its list call takes many more filters.
    /// Every operation has plain, WithHttpInfo and Task variants that must keep matching parameter
    /// lists.
    /// </summary>
    public interface IAcademicWeeksApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one academic week by id. ifMatch is optional and defaults to null. Use the
        /// WithHttpInfo form to see the status code.
        /// </summary>
        void DeleteAcademicWeekById (string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning ApiResponse of Object.
        /// </summary>
        ApiResponse<Object> DeleteAcademicWeekByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Reads tracked academic week deletions as a page. The paging and change window parameters
        /// come in the shared order, with snapshotIdentifier last. Example: offset 100 with limit
        /// 100 reads items 101 to 200.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicWeekDelete> DeletesAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletion page wrapped in ApiResponse. Total-Count is readable only through this form.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists academic weeks. Seven optional filters sit between totalCount and
        /// snapshotIdentifier: weekIdentifier, schoolId, beginDate, endDate, id,
        /// totalInstructionalDays. Three of them are strings (weekIdentifier, id,
        /// snapshotIdentifier), so a positional string can land on the wrong filter without any
        /// compile error. Pass filters by name. Here id is an optional filter, unlike the required
        /// id in the by-id calls.
        /// </summary>
        List<RalvoBexAcademicWeek> GetAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same list wrapped in ApiResponse, with the same twelve parameters in the same order.
        /// Change both together.
        /// </summary>
        ApiResponse<List<RalvoBexAcademicWeek>> GetAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific academicWeek resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the academicWeek.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged academicWeek. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>RalvoBexAcademicWeek</returns>
        RalvoBexAcademicWeek GetAcademicWeeksById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific academicWeek resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the academicWeek.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged academicWeek. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>ApiResponse of RalvoBexAcademicWeek</returns>
        ApiResponse<RalvoBexAcademicWeek> GetAcademicWeeksByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads key changes for academic weeks. It takes only the shared paging and change window
        /// parameters, none of the list filters above.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicWeekKeyChange> KeyChangesAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key change page wrapped in ApiResponse for header access.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates an academic week from the body. It takes no id and no ifMatch, and
        /// nothing is returned.
        /// </summary>
        void PostAcademicWeek (RalvoBexAcademicWeek academicWeek);
        /// <summary>
        /// Post returning ApiResponse of Object.
        /// </summary>
        ApiResponse<Object> PostAcademicWeekWithHttpInfo (RalvoBexAcademicWeek academicWeek);
        /// <summary>
        /// Replaces the academic week with the given id. The order is id, body, then the optional
        /// ifMatch. A null ifMatch leaves out the version check.
        /// </summary>
        void PutAcademicWeek (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        /// <summary>
        /// Put returning ApiResponse of Object.
        /// </summary>
        ApiResponse<Object> PutAcademicWeekWithHttpInfo (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

        #region Asynchronous Operations
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteAcademicWeekByIdAsync (string id, string ifMatch = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicWeekByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAcademicWeekDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAcademicWeekDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>>> DeletesAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="weekIdentifier"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAcademicWeek&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexAcademicWeek>> GetAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="weekIdentifier"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAcademicWeek&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAcademicWeek>>> GetAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific academicWeek resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the academicWeek.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged academicWeek. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of RalvoBexAcademicWeek</returns>
        System.Threading.Tasks.Task<RalvoBexAcademicWeek> GetAcademicWeeksByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific academicWeek resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the academicWeek.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged academicWeek. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAcademicWeek)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicWeek>> GetAcademicWeeksByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change version key-related information for specific resources within the page boundaries provided.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAcademicWeekKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change version key-related information for specific resources within the page boundaries provided.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a synchronous snapshot of the data store should be taken (when a new request) and this snapshot identifier should be used for paging through the data. If the previous snapshot is expired, the server will return a 409 status code indicating that a new snapshot identifier is required to be provided for continued paging with a &#x27;Reset-Content&#x27; header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAcademicWeekKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>>> KeyChangesAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek">The JSON representation of the &quot;academicWeek&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostAcademicWeekAsync (RalvoBexAcademicWeek academicWeek);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek">The JSON representation of the &quot;academicWeek&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicWeekAsyncWithHttpInfo (RalvoBexAcademicWeek academicWeek);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="academicWeek">The JSON representation of the &quot;academicWeek&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutAcademicWeekAsync (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="academicWeek">The JSON representation of the &quot;academicWeek&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicWeekAsyncWithHttpInfo (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
