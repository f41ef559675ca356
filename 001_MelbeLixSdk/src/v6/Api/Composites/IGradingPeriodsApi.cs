using System;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites {
  public interface IGradingPeriodsApi : IApiAccessor {
    #region Synchronous Operations
        /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns></returns>
    void DeleteGradingPeriodById (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> DeleteGradingPeriodByIdWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexGradingPeriodDelete&gt;</returns>
    List<TrackedChangesRalvoBexGradingPeriodDelete> DeletesGradingPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradingPeriodDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDelete>> DeletesGradingPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradingPeriodDescriptor"> (optional)</param>
    /// <param name="periodSequence"> (optional)</param>
    /// <param name="schoolId"> (optional)</param>
    /// <param name="schoolYear"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="totalInstructionalDays"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;RalvoBexGradingPeriod&gt;</returns>
    List<RalvoBexGradingPeriod> GetGradingPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradingPeriodDescriptor"> (optional)</param>
    /// <param name="periodSequence"> (optional)</param>
    /// <param name="schoolId"> (optional)</param>
    /// <param name="schoolYear"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="totalInstructionalDays"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexGradingPeriod&gt;</returns>
    ApiResponse<List<RalvoBexGradingPeriod>> GetGradingPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>RalvoBexGradingPeriod</returns>
    RalvoBexGradingPeriod GetGradingPeriodsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>ApiResponse of RalvoBexGradingPeriod</returns>
    ApiResponse<RalvoBexGradingPeriod> GetGradingPeriodsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexGradingPeriodKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexGradingPeriodKeyChange> KeyChangesGradingPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradingPeriodKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradingPeriodKeyChange>> KeyChangesGradingPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradingPeriod"></param>
    /// <returns></returns>
    void PostGradingPeriod (RalvoBexGradingPeriod gradingPeriod);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradingPeriod"></param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PostGradingPeriodWithHttpInfo (RalvoBexGradingPeriod gradingPeriod);
        /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="gradingPeriod"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns></returns>
    void PutGradingPeriod (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);

    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="gradingPeriod"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PutGradingPeriodWithHttpInfo (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
    #endregion Synchronous Operations
    #region Asynchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task DeleteGradingPeriodByIdAsync (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradingPeriodByIdAsyncWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradingPeriodDelete&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodDelete>> DeletesGradingPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradingPeriodDelete&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDelete>>> DeletesGradingPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradingPeriodDescriptor"> (optional)</param>
    /// <param name="periodSequence"> (optional)</param>
    /// <param name="schoolId"> (optional)</param>
    /// <param name="schoolYear"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="totalInstructionalDays"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;RalvoBexGradingPeriod&gt;</returns>
    System.Threading.Tasks.Task<List<RalvoBexGradingPeriod>> GetGradingPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradingPeriodDescriptor"> (optional)</param>
    /// <param name="periodSequence"> (optional)</param>
    /// <param name="schoolId"> (optional)</param>
    /// <param name="schoolYear"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="endDate"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="totalInstructionalDays"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexGradingPeriod&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriod>>> GetGradingPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>Task of RalvoBexGradingPeriod</returns>
    System.Threading.Tasks.Task<RalvoBexGradingPeriod> GetGradingPeriodsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexGradingPeriod)</returns>
    System.Threading.Tasks.Task<ApiResponse<RalvoBexGradingPeriod>> GetGradingPeriodsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradingPeriodKeyChange&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodKeyChange>> KeyChangesGradingPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradingPeriodKeyChange&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodKeyChange>>> KeyChangesGradingPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradingPeriod"></param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PostGradingPeriodAsync (RalvoBexGradingPeriod gradingPeriod);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradingPeriod"></param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PostGradingPeriodAsyncWithHttpInfo (RalvoBexGradingPeriod gradingPeriod);
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="gradingPeriod"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PutGradingPeriodAsync (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);

    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="gradingPeriod"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PutGradingPeriodAsyncWithHttpInfo (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
    #endregion Asynchronous Operations
  }
}
