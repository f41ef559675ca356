using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites    
{
  /// <summary>
  /// Represents a collection of functions to interact with the API endpoints
  /// </summary>
  public interface IGradeLevelDescriptorsApi : IApiAccessor
  {
    #region Synchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns></returns>
    void DeleteGradeLevelDescriptorById (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> DeleteGradeLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// Retrieves &#39;delete&#39; events that describe deleted resources.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexGradeLevelDescriptorDelete&gt;</returns>
    List<TrackedChangesRalvoBexGradeLevelDescriptorDelete> DeletesGradeLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves &#39;delete&#39; events that describe deleted resources.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradeLevelDescriptorDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradeLevelDescriptorDelete>> DeletesGradeLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="gradeLevelDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;RalvoBexGradeLevelDescriptor&gt;</returns>
    List<RalvoBexGradeLevelDescriptor> GetGradeLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="gradeLevelDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexGradeLevelDescriptor&gt;</returns>
    ApiResponse<List<RalvoBexGradeLevelDescriptor>> GetGradeLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>RalvoBexGradeLevelDescriptor</returns>
    RalvoBexGradeLevelDescriptor GetGradeLevelDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of RalvoBexGradeLevelDescriptor</returns>
    ApiResponse<RalvoBexGradeLevelDescriptor> GetGradeLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves information about changes to natural keys that have resulted in identity changes.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexGradeLevelDescriptorKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexGradeLevelDescriptorKeyChange> KeyChangesGradeLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves information about changes to natural keys that have resulted in identity changes.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradeLevelDescriptorKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradeLevelDescriptorKeyChange>> KeyChangesGradeLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Creates a new Descriptors Grade Level Descriptor.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradeLevelDescriptor">A JSON representation of the \&quot;Grade Level Descriptor\&quot; resource to be created or updated.</param>
    /// <returns></returns>
    void PostGradeLevelDescriptor (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);

    /// <summary>
    /// Creates a new Descriptors Grade Level Descriptor.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradeLevelDescriptor">A JSON representation of the \&quot;Grade Level Descriptor\&quot; resource to be created or updated.</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PostGradeLevelDescriptorWithHttpInfo (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);
    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="gradeLevelDescriptor">A JSON representation of the \&quot;Grade Level Descriptor\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns></returns>
    void PutGradeLevelDescriptor (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);

    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="gradeLevelDescriptor">A JSON representation of the \&quot;Grade Level Descriptor\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PutGradeLevelDescriptorWithHttpInfo (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);
    #endregion Synchronous Operations
    #region Asynchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task DeleteGradeLevelDescriptorByIdAsync (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradeLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// Retrieves &#39;delete&#39; events that describe deleted resources.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradeLevelDescriptorDelete&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeLevelDescriptorDelete>> DeletesGradeLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves &#39;delete&#39; events that describe deleted resources.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradeLevelDescriptorDelete&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeLevelDescriptorDelete>>> DeletesGradeLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="gradeLevelDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;RalvoBexGradeLevelDescriptor&gt;</returns>
    System.Threading.Tasks.Task<List<RalvoBexGradeLevelDescriptor>> GetGradeLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="gradeLevelDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexGradeLevelDescriptor&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradeLevelDescriptor>>> GetGradeLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of RalvoBexGradeLevelDescriptor</returns>
    System.Threading.Tasks.Task<RalvoBexGradeLevelDescriptor> GetGradeLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexGradeLevelDescriptor)</returns>
    System.Threading.Tasks.Task<ApiResponse<RalvoBexGradeLevelDescriptor>> GetGradeLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves information about changes to natural keys that have resulted in identity changes.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradeLevelDescriptorKeyChange&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeLevelDescriptorKeyChange>> KeyChangesGradeLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves information about changes to natural keys that have resulted in identity changes.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradeLevelDescriptorKeyChange&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeLevelDescriptorKeyChange>>> KeyChangesGradeLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Creates a new Descriptors Grade Level Descriptor.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradeLevelDescriptor">A JSON representation of the \&quot;Grade Level Descriptor\&quot; resource to be created or updated.</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PostGradeLevelDescriptorAsync (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);

    /// <summary>
    /// Creates a new Descriptors Grade Level Descriptor.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradeLevelDescriptor">A JSON representation of the \&quot;Grade Level Descriptor\&quot; resource to be created or updated.</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PostGradeLevelDescriptorAsyncWithHttpInfo (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);
    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="gradeLevelDescriptor">A JSON representation of the \&quot;Grade Level Descriptor\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PutGradeLevelDescriptorAsync (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);

    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradeLevelDescriptor' resource.</param>
    /// <param name="gradeLevelDescriptor">A JSON representation of the \&quot;Grade Level Descriptor\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PutGradeLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);
    #endregion Asynchronous Operations
  }
}
