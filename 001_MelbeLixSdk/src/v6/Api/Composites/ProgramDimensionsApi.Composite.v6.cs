using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IProgramDimensionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the delete if there is a concurrency mismatch. (optional)</param>
        /// <returns></returns>
        void DeleteProgramDimensionById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the delete if there is a concurrency mismatch. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteProgramDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves tracked changes for &#39;ProgramDimension&#39; that have been deleted without creating a local copy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned providing a performance benefit. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the unique identifier of a snapshot that should be used to filter only tracked changes included in the snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProgramDimensionDelete&gt;</returns>
        System.Collections.Generic.List<TrackedChangesRalvoBexProgramDimensionDelete> DeletesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves tracked changes for &#39;ProgramDimension&#39; that have been deleted without creating a local copy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned providing a performance benefit. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the unique identifier of a snapshot that should be used to filter only tracked changes included in the snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramDimensionDelete&gt;</returns>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation (in contrast to GET all) is used to retrieve one or more resource based on a set of specified resource property values, using the form \&quot;Get by example\&quot;.  Any element of the resource that is part of the resource&#39;s identity or is a queryable element may be specified as a query parameter. The values used are the actual values that should be matched in identifying the resource to return.   If a GET by example request includes a paging parameter(s), then partial representations will be returned using Offset-Limit paging. If paging parameters are omitted, then full representations of the resources will be returned.  As with the GET all operation, non-identity values included on this request will be ignored.   
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned providing a performance benefit. (optional, default to false)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query.  If specified, the snapshot must be valid (i.e. not in an unknown state or expired).  If not specified, the latest snapshot will be used in the query.  The snapshot in use for the query will be returned and must be used for subsequent query operations when paging are a desired. (optional)</param>
        /// <returns>List&lt;RalvoBexProgramDimension&gt;</returns>
        System.Collections.Generic.List<RalvoBexProgramDimension> GetProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation (in contrast to GET all) is used to retrieve one or more resource based on a set of specified resource property values, using the form \&quot;Get by example\&quot;.  Any element of the resource that is part of the resource&#39;s identity or is a queryable element may be specified as a query parameter. The values used are the actual values that should be matched in identifying the resource to return.   If a GET by example request includes a paging parameter(s), then partial representations will be returned using Offset-Limit paging. If paging parameters are omitted, then full representations of the resources will be returned.  As with the GET all operation, non-identity values included on this request will be ignored.   
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned providing a performance benefit. (optional, default to false)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query.  If specified, the snapshot must be valid (i.e. not in an unknown state or expired).  If not specified, the latest snapshot will be used in the query.  The snapshot in use for the query will be returned and must be used for subsequent query operations when paging are a desired. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexProgramDimension&gt;</returns>
        ApiResponse<System.Collections.Generic.List<RalvoBexProgramDimension>> GetProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query.  If specified, the snapshot must be valid (i.e. not in an unknown state or expired).  If not specified, the latest snapshot will be used in the query. If specified and the resource specified with \&quot;id\&quot; is not included in the snapshot, a 404 Not Found error will be returned.   (optional)</param>
        /// <returns>RalvoBexProgramDimension</returns>
        RalvoBexProgramDimension GetProgramDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query.  If specified, the snapshot must be valid (i.e. not in an unknown state or expired).  If not specified, the latest snapshot will be used in the query. If specified and the resource specified with \&quot;id\&quot; is not included in the snapshot, a 404 Not Found error will be returned.   (optional)</param>
        /// <returns>ApiResponse of RalvoBexProgramDimension</returns>
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexProgramDimension> GetProgramDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes for &#39;ProgramDimension&#39; that have occurred since a specific change version was captured.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned providing a performance benefit. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query.  If specified, the snapshot must be valid (i.e. not in an unknown state or expired).  If not specified, the latest snapshot will be used in the query. If specified, the identifier assigned to the snapshot will be returned as a response header for continued use in the paging session. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProgramDimensionKeyChange&gt;</returns>
        System.Collections.Generic.List<TrackedChangesRalvoBexProgramDimensionKeyChange> KeyChangesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes for &#39;ProgramDimension&#39; that have occurred since a specific change version was captured.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned providing a performance benefit. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query.  If specified, the snapshot must be valid (i.e. not in an unknown state or expired).  If not specified, the latest snapshot will be used in the query. If specified, the identifier assigned to the snapshot will be returned as a response header for continued use in the paging session. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramDimensionKeyChange&gt;</returns>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="programDimension">The JSON representation of the &lt;see cref&#x3D;\&quot;RalvoBexProgramDimension\&quot;/&gt; resource to create or update.</param>
        /// <returns></returns>
        void PostProgramDimension(RalvoBexProgramDimension programDimension);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="programDimension">The JSON representation of the &lt;see cref&#x3D;\&quot;RalvoBexProgramDimension\&quot;/&gt; resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostProgramDimensionWithHttpInfo(RalvoBexProgramDimension programDimension);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="programDimension">The JSON representation of the &lt;see cref&#x3D;\&quot;RalvoBexProgramDimension\&quot;/&gt; resource to update or create.  Providing properties that are not identity properties with null values are equivalent to not including the properties at all.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent unintentional updates to the resource. (optional)</param>
        /// <returns></returns>
        void PutProgramDimension(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="programDimension">The JSON representation of the &lt;see cref&#x3D;\&quot;RalvoBexProgramDimension\&quot;/&gt; resource to update or create.  Providing properties that are not identity properties with null values are equivalent to not including the properties at all.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent unintentional updates to the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutProgramDimensionWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the delete if there is a concurrency mismatch. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteProgramDimensionByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the delete if there is a concurrency mismatch. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves tracked changes for &#39;ProgramDimension&#39; that have been deleted without creating a local copy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the unique identifier of a snapshot that should be used to filter only tracked changes included in the snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProgramDimensionDelete&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves tracked changes for &#39;ProgramDimension&#39; that have been deleted without creating a local copy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the unique identifier of a snapshot that should be used to filter only tracked changes included in the snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramDimensionDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexProgramDimensionDelete>>> DeletesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. (optional, default to false)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexProgramDimension&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexProgramDimension>> GetProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. (optional, default to false)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexProgramDimension&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexProgramDimension>>> GetProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query. (optional)</param>
        /// <returns>Task of RalvoBexProgramDimension</returns>
        System.Threading.Tasks.Task<RalvoBexProgramDimension> GetProgramDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexProgramDimension)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramDimension>> GetProgramDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes for &#39;ProgramDimension&#39; that have occurred since a specific change version was captured.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProgramDimensionKeyChange&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes for &#39;ProgramDimension&#39; that have occurred since a specific change version was captured.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version to be included for entities returned from the change query. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the identifier of the snapshot to be used for the query. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramDimensionKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexProgramDimensionKeyChange>>> KeyChangesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="programDimension">The JSON representation of the resource to create or update.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostProgramDimensionAsync(RalvoBexProgramDimension programDimension);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="programDimension">The JSON representation of the resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramDimensionAsyncWithHttpInfo(RalvoBexProgramDimension programDimension);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="programDimension">The JSON representation of the resource to update or create.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent unintentional updates to the resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutProgramDimensionAsync(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="programDimension">The JSON representation of the resource to update or create.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent unintentional updates to the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramDimensionAsyncWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
