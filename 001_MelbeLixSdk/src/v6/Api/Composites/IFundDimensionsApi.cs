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
  public interface IFundDimensionsApi : IApiAccessor
  {
    #region Synchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns></returns>
    void DeleteFundDimensionById (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> DeleteFundDimensionByIdWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// Retrieves 'delete' events that describe deleted resources.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexFundDimensionDelete&gt;</returns>
    List<TrackedChangesRalvoBexFundDimensionDelete> DeletesFundDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves 'delete' events that describe deleted resources.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexFundDimensionDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexFundDimensionDelete>> DeletesFundDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="code"> (optional)</param>
    /// <param name="fiscalYear"> (optional)</param>
    /// <param name="codeName"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;RalvoBexFundDimension&gt;</returns>
    List<RalvoBexFundDimension> GetFundDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="code"> (optional)</param>
    /// <param name="fiscalYear"> (optional)</param>
    /// <param name="codeName"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexFundDimension&gt;</returns>
    ApiResponse<List<RalvoBexFundDimension>> GetFundDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>RalvoBexFundDimension</returns>
    RalvoBexFundDimension GetFundDimensionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of RalvoBexFundDimension</returns>
    ApiResponse<RalvoBexFundDimension> GetFundDimensionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>List&lt;TrackedChangesRalvoBexFundDimensionKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexFundDimensionKeyChange> KeyChangesFundDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexFundDimensionKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexFundDimensionKeyChange>> KeyChangesFundDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Creates a new Dimensions Fund Dimension.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="fundDimension">A JSON representation of the \&quot;Fund Dimension\&quot; resource to be created or updated.</param>
    /// <returns></returns>
    void PostFundDimension (RalvoBexFundDimension fundDimension);

    /// <summary>
    /// Creates a new Dimensions Fund Dimension.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="fundDimension">A JSON representation of the \&quot;Fund Dimension\&quot; resource to be created or updated.</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PostFundDimensionWithHttpInfo (RalvoBexFundDimension fundDimension);
    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="fundDimension">A JSON representation of the \&quot;Fund Dimension\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns></returns>
    void PutFundDimension (string id, RalvoBexFundDimension fundDimension, string ifMatch = null);

    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="fundDimension">A JSON representation of the \&quot;Fund Dimension\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PutFundDimensionWithHttpInfo (string id, RalvoBexFundDimension fundDimension, string ifMatch = null);
    #endregion Synchronous Operations
    #region Asynchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task DeleteFundDimensionByIdAsync (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> DeleteFundDimensionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexFundDimensionDelete&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFundDimensionDelete>> DeletesFundDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexFundDimensionDelete&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFundDimensionDelete>>> DeletesFundDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="code"> (optional)</param>
    /// <param name="fiscalYear"> (optional)</param>
    /// <param name="codeName"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;RalvoBexFundDimension&gt;</returns>
    System.Threading.Tasks.Task<List<RalvoBexFundDimension>> GetFundDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional, default to 25)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
    /// <param name="code"> (optional)</param>
    /// <param name="fiscalYear"> (optional)</param>
    /// <param name="codeName"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexFundDimension&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexFundDimension>>> GetFundDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of RalvoBexFundDimension</returns>
    System.Threading.Tasks.Task<RalvoBexFundDimension> GetFundDimensionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="ifNoneMatch"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexFundDimension)</returns>
    System.Threading.Tasks.Task<ApiResponse<RalvoBexFundDimension>> GetFundDimensionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexFundDimensionKeyChange&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFundDimensionKeyChange>> KeyChangesFundDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexFundDimensionKeyChange&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFundDimensionKeyChange>>> KeyChangesFundDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Creates a new Dimensions Fund Dimension.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="fundDimension">A JSON representation of the \&quot;Fund Dimension\&quot; resource to be created or updated.</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PostFundDimensionAsync (RalvoBexFundDimension fundDimension);

    /// <summary>
    /// Creates a new Dimensions Fund Dimension.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="fundDimension">A JSON representation of the \&quot;Fund Dimension\&quot; resource to be created or updated.</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PostFundDimensionAsyncWithHttpInfo (RalvoBexFundDimension fundDimension);
    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="fundDimension">A JSON representation of the \&quot;Fund Dimension\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PutFundDimensionAsync (string id, RalvoBexFundDimension fundDimension, string ifMatch = null);

    /// <summary>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier of the 'Dimensions - Fund Dimension' resource.</param>
    /// <param name="fundDimension">A JSON representation of the \&quot;Fund Dimension\&quot; resource to be created or updated.</param>
    /// <param name="ifMatch"> (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PutFundDimensionAsyncWithHttpInfo (string id, RalvoBexFundDimension fundDimension, string ifMatch = null);
    #endregion Asynchronous Operations
  }
}
