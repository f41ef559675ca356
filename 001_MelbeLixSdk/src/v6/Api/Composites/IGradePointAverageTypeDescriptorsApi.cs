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
  public interface IGradePointAverageTypeDescriptorsApi : IApiAccessor
  {
    #region Synchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns></returns>
    void DeleteGradePointAverageTypeDescriptorById (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> DeleteGradePointAverageTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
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
    /// <returns>List&lt;TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete&gt;</returns>
    List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete> DeletesGradePointAverageTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete>> DeletesGradePointAverageTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="gradePointAverageTypeDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;RalvoBexGradePointAverageTypeDescriptor&gt;</returns>
    List<RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="gradePointAverageTypeDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexGradePointAverageTypeDescriptor&gt;</returns>
    ApiResponse<List<RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>RalvoBexGradePointAverageTypeDescriptor</returns>
    RalvoBexGradePointAverageTypeDescriptor GetGradePointAverageTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of RalvoBexGradePointAverageTypeDescriptor</returns>
    ApiResponse<RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>List&lt;TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange> KeyChangesGradePointAverageTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange>> KeyChangesGradePointAverageTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Creates a new Descriptors Grade Point Average Type Descriptor.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradePointAverageTypeDescriptor">A JSON representation of the \&quot;Grade Point Average Type Descriptor\&quot; resource to be created or updated.</param>
    /// <returns></returns>
    void PostGradePointAverageTypeDescriptor (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);

    /// <summary>
    /// Creates a new Descriptors Grade Point Average Type Descriptor.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradePointAverageTypeDescriptor">A JSON representation of the \&quot;Grade Point Average Type Descriptor\&quot; resource to be created or updated.</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PostGradePointAverageTypeDescriptorWithHttpInfo (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="gradePointAverageTypeDescriptor">A JSON representation of the \&quot;Grade Point Average Type Descriptor\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns></returns>
    void PutGradePointAverageTypeDescriptor (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);

    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="gradePointAverageTypeDescriptor">A JSON representation of the \&quot;Grade Point Average Type Descriptor\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PutGradePointAverageTypeDescriptorWithHttpInfo (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
    #endregion Synchronous Operations
    #region Asynchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task DeleteGradePointAverageTypeDescriptorByIdAsync (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradePointAverageTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete>> DeletesGradePointAverageTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete>>> DeletesGradePointAverageTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="gradePointAverageTypeDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;RalvoBexGradePointAverageTypeDescriptor&gt;</returns>
    System.Threading.Tasks.Task<List<RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="gradePointAverageTypeDescriptorId"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexGradePointAverageTypeDescriptor&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradePointAverageTypeDescriptor>>> GetGradePointAverageTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of RalvoBexGradePointAverageTypeDescriptor</returns>
    System.Threading.Tasks.Task<RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexGradePointAverageTypeDescriptor)</returns>
    System.Threading.Tasks.Task<ApiResponse<RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange>> KeyChangesGradePointAverageTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange>>> KeyChangesGradePointAverageTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Creates a new Descriptors Grade Point Average Type Descriptor.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradePointAverageTypeDescriptor">A JSON representation of the \&quot;Grade Point Average Type Descriptor\&quot; resource to be created or updated.</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PostGradePointAverageTypeDescriptorAsync (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);

    /// <summary>
    /// Creates a new Descriptors Grade Point Average Type Descriptor.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="gradePointAverageTypeDescriptor">A JSON representation of the \&quot;Grade Point Average Type Descriptor\&quot; resource to be created or updated.</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PostGradePointAverageTypeDescriptorAsyncWithHttpInfo (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="gradePointAverageTypeDescriptor">A JSON representation of the \&quot;Grade Point Average Type Descriptor\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PutGradePointAverageTypeDescriptorAsync (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);

    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Descriptors - GradePointAverageTypeDescriptor' resource.</param>
    /// <param name="gradePointAverageTypeDescriptor">A JSON representation of the \&quot;Grade Point Average Type Descriptor\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PutGradePointAverageTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
    #endregion Asynchronous Operations
  }
}
