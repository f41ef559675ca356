using System;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites {
  public interface IGradingPeriodDescriptorsApi : IApiAccessor {
    #region Synchronous Operations
        /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns></returns>
    void DeleteGradingPeriodDescriptorById (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> DeleteGradingPeriodDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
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
    /// <returns>List&lt;TrackedChangesRalvoBexGradingPeriodDescriptorDelete&gt;</returns>
    List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete> DeletesGradingPeriodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradingPeriodDescriptorDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradingPeriodDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;RalvoBexGradingPeriodDescriptor&gt;</returns>
    List<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradingPeriodDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexGradingPeriodDescriptor&gt;</returns>
    ApiResponse<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>RalvoBexGradingPeriodDescriptor</returns>
    RalvoBexGradingPeriodDescriptor GetGradingPeriodDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>ApiResponse of RalvoBexGradingPeriodDescriptor</returns>
    ApiResponse<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>List&lt;TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange> KeyChangesGradingPeriodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradingPeriodDescriptor"></param>
    /// <returns></returns>
    void PostGradingPeriodDescriptor (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradingPeriodDescriptor"></param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PostGradingPeriodDescriptorWithHttpInfo (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="gradingPeriodDescriptor"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns></returns>
    void PutGradingPeriodDescriptor (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);

    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="gradingPeriodDescriptor"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PutGradingPeriodDescriptorWithHttpInfo (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
    #endregion Synchronous Operations
    #region Asynchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task DeleteGradingPeriodDescriptorByIdAsync (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradingPeriodDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradingPeriodDescriptorDelete&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradingPeriodDescriptorDelete&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>>> DeletesGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradingPeriodDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;RalvoBexGradingPeriodDescriptor&gt;</returns>
    System.Threading.Tasks.Task<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradingPeriodDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexGradingPeriodDescriptor&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriodDescriptor>>> GetGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>Task of RalvoBexGradingPeriodDescriptor</returns>
    System.Threading.Tasks.Task<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexGradingPeriodDescriptor)</returns>
    System.Threading.Tasks.Task<ApiResponse<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>>> KeyChangesGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradingPeriodDescriptor"></param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PostGradingPeriodDescriptorAsync (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradingPeriodDescriptor"></param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PostGradingPeriodDescriptorAsyncWithHttpInfo (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="gradingPeriodDescriptor"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PutGradingPeriodDescriptorAsync (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);

    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="gradingPeriodDescriptor"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PutGradingPeriodDescriptorAsyncWithHttpInfo (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
    #endregion Asynchronous Operations
  }
}
