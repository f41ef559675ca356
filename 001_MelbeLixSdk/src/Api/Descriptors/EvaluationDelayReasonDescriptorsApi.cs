using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors 
{ 
  public partial class EvaluationDelayReasonDescriptorsApi : IEvaluationDelayReasonDescriptorsApi, IApiAccessor 
  { 
    public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
    /// <summary>
    /// Placeholder only: both constructors replace it with Configuration.DefaultExceptionFactory,
    /// so this null-returning lambda applies only if a constructor is changed to skip that
    /// assignment.
    /// </summary>
    private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null; 
  
    /// <summary>
    /// Builds a private Configuration for this instance, so nothing set here is shared with
    /// Configuration.Default or other API objects.
    /// </summary>
    public EvaluationDelayReasonDescriptorsApi(String basePath) 
    { 
      this.Configuration = new MelbeLix.Sdk.Client.Configuration {BasePath = basePath}; 
      // Without this, failed responses would never be turned into exceptions and callers would get
      // an ApiResponse carrying the error status.
      ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory; 
    } 
  
    /// <summary>
    /// A null argument falls back to the shared Configuration.Default. Headers, token or base path
    /// changed on it then affect every API object built this way.
    /// </summary>
    public EvaluationDelayReasonDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
    { 
      if (configuration == null) // use the default one in Configuration 
        this.Configuration = MelbeLix.Sdk.Client.Configuration.Default; 
      else 
        this.Configuration = configuration; 
  
      // Replaces the field's null-returning lambda so that error responses raise exceptions by
      // default.
      ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory; 
    } 
  
    /// <summary>
    /// Reads the URL from the RestClient that is actually used, not from Configuration.BasePath, so
    /// it shows what requests will really target.
    /// </summary>
    public String GetBasePath() 
    { 
      return this.Configuration.ApiClient.RestClient.BaseUrl.ToString(); 
    } 
  
    public ExceptionFactory ExceptionFactory 
    { 
      get 
      { 
        // A combined (multicast) delegate would hand back only the last handler's exception and
        // silently drop the others. Such a delegate is rejected here, on every read, rather than
        // when it is assigned.
        if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1) 
        { 
          throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
        } 
        // May be null. Every call site checks for null and then skips error mapping completely.
        return _exceptionFactory; 
      } 
      set 
      { 
        // No check here. A multicast value is accepted and only fails on the next get, which is
        // the next API call.
        _exceptionFactory = value; 
      } 
    } 
  
    [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")] 
    public IDictionary<String, String> DefaultHeader()
    { 
      // ReadOnlyDictionary wraps the configuration's dictionary instead of copying it, so later
      // changes to Configuration.DefaultHeader show through this view.
      return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader); 
    } 
  
    /// <summary>
    /// Deletes an existing resource using the resource name and Id.\n
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    public ApiResponse<Object>DeleteEvaluationDelayReasonDescriptorByIdWithHttpInfo (string id, string ifMatch = null) 
    { 
      // verify the required parameter 'id' is set 
      if (id == null) 
        throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->DeleteEvaluationDelayReasonDescriptorById");
  
      // "{id}" is filled from pathParams["id"] by the client. The placeholder name and the
      // dictionary key must stay identical.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/{id}";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Copied per call so the Accept, If-Match and Authorization entries below never leak into
      // the shared default headers. Because the later lines use Add, a DefaultHeader that already
      // holds "Accept" or "If-Match" makes this call throw ArgumentException.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // Sent even though a DELETE carries no body here (postBody stays null), which keeps every
      // operation's request setup the same.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // A null result means no Accept header is added, and the server's default content type
      // applies.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // path parameter 
      if (id != null) 
        pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter 
      // header parameter 
      if (ifMatch != null) 
        headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // The indexer is used instead of Add, so a token replaces any Authorization already
          // present in DefaultHeader. With a null or empty token, the default header, if any, is
          // sent unchanged.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
          Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, 
          pathParams, httpContentType); 
  
      // Read before the exception factory runs, so the status in the returned ApiResponse is the
      // one the factory judged.
      int statusCode = (int) response.StatusCode; 
  
      // Error mapping runs only after the request has completed. Transport failures are left to
      // whatever CallApi does.
      if (ExceptionFactory != null)
      { 
        // The operation name is passed so the factory can put it in the exception message. It must
        // match the public method name the caller used, not the WithHttpInfo variant.
        Exception exception = ExceptionFactory("DeleteEvaluationDelayReasonDescriptorById", response); 
        if (exception != null) throw exception;
      } 
  
      // ToDictionary throws ArgumentException if the response repeats a header name, so duplicate
      // headers make an otherwise successful call fail here. Data is null because DELETE returns
      // no model.
      return new ApiResponse<Object>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          null); 
    } 
  
    /// <summary>
    /// Deletes an existing resource using the resource name and Id.\n
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
    /// <returns>Task of void</returns>
    public async System.Threading.Tasks.Task DeleteEvaluationDelayReasonDescriptorByIdAsync (string id, string ifMatch = null) 
    { 
        // The ApiResponse is awaited and then discarded. Callers needing the status or headers
        // must call the WithHttpInfo variant.
        await DeleteEvaluationDelayReasonDescriptorByIdAsyncWithHttpInfo(id, ifMatch); 
  
    } 
  
    /// <summary>
    /// Deletes an existing resource using the resource name and Id.\n
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEvaluationDelayReasonDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null) 
    { 
      // verify the required parameter 'id' is set 
      if (id == null) 
        throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->DeleteEvaluationDelayReasonDescriptorById");
  
      // Same route and rules as the synchronous delete. Keep the two in step when editing.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/{id}";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Per-call copy, as in the synchronous version. Add calls below throw if DefaultHeader
      // already has Accept or If-Match.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // path parameter 
      if (id != null) 
        pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter 
      // header parameter 
      if (ifMatch != null) 
        headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Overwrites any Authorization from DefaultHeader whenever a token is set.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
          Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
          pathParams, httpContentType); 
  
      // Captured before error mapping so the returned status matches what the factory saw.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Uses the public operation name, the same as the synchronous delete, so messages are
        // identical for both paths.
        Exception exception = ExceptionFactory("DeleteEvaluationDelayReasonDescriptorById", response); 
        if (exception != null) throw exception;
      } 
  
      // Throws ArgumentException on duplicate response header names, like the synchronous path.
      return new ApiResponse<Object>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          null); 
      
    } 
  
    /// <summary>
    /// Retrieves deleted resources based on change version.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete&gt;</returns>
    public List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>DeletesEvaluationDelayReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) 
    { 
      // Only Data is kept. The Total-Count header requested through totalCount is lost here and is
      // only available from the WithHttpInfo variant.
      ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>> localVarResponse = DeletesEvaluationDelayReasonDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot); 
      return localVarResponse.Data; 
    } 
  
    /// <summary>
    /// Retrieves deleted resources based on change version.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete&gt;</returns>
    public ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>> DeletesEvaluationDelayReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) 
    { 
  
      // This is read with GET, not DELETE. It lists deletion records tracked since a change
      // version and does not remove anything.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/deletes";
      var pathParams = new Dictionary<String, String>(); 
      // Only non-null arguments become query pairs. Omitted ones use the server defaults, for
      // example offset 0 and limit 25 as documented above.
      var queryParams = new List<KeyValuePair<String, String>>();
      // Per-call copy. The Use-Snapshot and Accept headers are added with Add, so a DefaultHeader
      // already holding either one throws.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // No body is sent. The content type is set only for consistency with the other operations.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // A null selection leaves Accept unset.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // query params 
      if (offset != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter 
      // query params 
      if (limit != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter 
      // query params 
      if (minChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter 
      // query params 
      if (maxChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter 
      // query params 
      if (totalCount != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Replaces any default Authorization when a token is configured.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
          pathParams, httpContentType); 
  
      // Taken before the factory runs so both see the same status.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // The name identifies the operation in any exception built by the factory.
        Exception exception = ExceptionFactory("DeletesEvaluationDelayReasonDescriptors", response); 
        if (exception != null) throw exception;
      } 
  
      // The body is deserialized only after error mapping. With a null ExceptionFactory, an error
      // body is still passed to Deserialize as a list.
      return new ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>))); 
      
    } 
  
    /// <summary>
    /// Retrieves deleted resources based on change version.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete&gt;</returns>
    public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>> DeletesEvaluationDelayReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) 
    { 
     // Discards headers and status, including Total-Count. Use the AsyncWithHttpInfo variant to
     // read them.
     ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>> localVarResponse = await DeletesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot); 
     return localVarResponse.Data; 
  
    } 
  
    /// <summary>
    /// Retrieves deleted resources based on change version.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete&gt;)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>>> DeletesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) 
    { 
  
      // GET on the deletes route, the same as the synchronous variant.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/deletes";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Same Add-collision rule with DefaultHeader for Accept and Use-Snapshot.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // query params 
      if (offset != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter 
      // query params 
      if (limit != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter 
      // query params 
      if (minChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter 
      // query params 
      if (maxChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter 
      // query params 
      if (totalCount != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // The token overrides any Authorization from DefaultHeader.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
          pathParams, httpContentType); 
  
      // Captured before error mapping.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Matches the synchronous operation name.
        Exception exception = ExceptionFactory("DeletesEvaluationDelayReasonDescriptors", response); 
        if (exception != null) throw exception;
      } 
  
      // Deserialization happens after error mapping. Duplicate response header names throw in
      // ToDictionary.
      return new ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete>))); 
      
    } 
  
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="pageToken">A forward-only cursor based on the last natural key for an EvaluationDelayReasonDescriptor, set pageToken to any value with a pageSize to paginate results. (optional)</param>
    /// <param name="pageSize">Indicates the maximum number of EvaluationDelayReasonDescriptor to return in the results. Defaults to limit if null. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="codeValue">The specific code value that is assigned to this reason an evaluation delayed. (optional)</param>
    /// <param name="description">The reason that an evaluation has been delayed. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the evaluation was delayed.  Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the evaluation was delayed.  After this date, the evaluation will need to be administered. Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
    /// <param name="_namespace">Namespace (optional)</param>
    /// <param name="shortDescription">The abbreviation or short description for EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>List&lt;RalvoBexEvaluationDelayReasonDescriptor&gt;</returns>
    public List<RalvoBexEvaluationDelayReasonDescriptor>GetEvaluationDelayReasonDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) 
    { 
      // Returns only the list. For paging, the Total-Count header and status need the WithHttpInfo
      // variant.
      ApiResponse<List<RalvoBexEvaluationDelayReasonDescriptor>> localVarResponse = GetEvaluationDelayReasonDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot); 
      return localVarResponse.Data; 
    } 
  
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="pageToken">A forward-only cursor based on the last natural key for an EvaluationDelayReasonDescriptor, set pageToken to any value with a pageSize to paginate results. (optional)</param>
    /// <param name="pageSize">Indicates the maximum number of EvaluationDelayReasonDescriptor to return in the results. Defaults to limit if null. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="codeValue">The specific code value that is assigned to this reason an evaluation delayed. (optional)</param>
    /// <param name="description">The reason that an evaluation has been delayed. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the evaluation was delayed.  Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the evaluation was delayed.  After this date, the evaluation will need to be administered. Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
    /// <param name="_namespace">Namespace (optional)</param>
    /// <param name="shortDescription">The abbreviation or short description for EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexEvaluationDelayReasonDescriptor&gt;</returns>
    public ApiResponse<List<RalvoBexEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) 
    { 
  
      // The collection route is shared with POST. The HTTP method alone selects read or upsert.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors";
      var pathParams = new Dictionary<String, String>(); 
      // Filters are combined only from non-null arguments, so an empty string is still sent as a
      // filter, while null is left out entirely.
      var queryParams = new List<KeyValuePair<String, String>>();
      // Copy of the defaults. Accept and Use-Snapshot are added with Add and collide with
      // identical default keys.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // Content-Type is irrelevant for this bodiless GET but is chosen the same way as everywhere
      // else.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // Accept is omitted when the selection returns null.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // query params 
      if (offset != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter 
      // query params 
      if (limit != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter 
      // query params 
      if (pageToken != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter 
      // query params 
      if (pageSize != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter 
      // query params 
      if (minChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter 
      // query params 
      if (maxChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter 
      // query params 
      if (totalCount != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter 
      // query params 
      if (codeValue != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter 
      // query params 
      if (description != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter 
      // query params 
      if (effectiveBeginDate != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter 
      // query params 
      if (effectiveEndDate != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter 
      // query params 
      if (id != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter 
      // query params 
      if (_namespace != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter 
      // query params 
      if (shortDescription != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Overrides a default Authorization entry when a token is present.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
          pathParams, httpContentType); 
  
      // Read before the factory so the returned and checked status agree.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // The public operation name is what appears in factory-built exceptions.
        Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptors", response); 
        if (exception != null) throw exception;
      } 
  
      // Deserialized to a list only after the factory had a chance to throw.
      return new ApiResponse<List<RalvoBexEvaluationDelayReasonDescriptor>>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (List<RalvoBexEvaluationDelayReasonDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexEvaluationDelayReasonDescriptor>))); 
      
    } 
  
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="pageToken">A forward-only cursor based on the last natural key for an EvaluationDelayReasonDescriptor, set pageToken to any value with a pageSize to paginate results. (optional)</param>
    /// <param name="pageSize">Indicates the maximum number of EvaluationDelayReasonDescriptor to return in the results. Defaults to limit if null. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="codeValue">The specific code value that is assigned to this reason an evaluation delayed. (optional)</param>
    /// <param name="description">The reason that an evaluation has been delayed. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the evaluation was delayed.  Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the evaluation was delayed.  After this date, the evaluation will need to be administered. Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
    /// <param name="_namespace">Namespace (optional)</param>
    /// <param name="shortDescription">The abbreviation or short description for EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of List&lt;RalvoBexEvaluationDelayReasonDescriptor&gt;</returns>
    public async System.Threading.Tasks.Task<List<RalvoBexEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) 
    { 
     // Discards headers, including Total-Count. Paging callers should use the AsyncWithHttpInfo
     // form.
     ApiResponse<List<RalvoBexEvaluationDelayReasonDescriptor>> localVarResponse = await GetEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot); 
     return localVarResponse.Data; 
  
    } 
  
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="pageToken">A forward-only cursor based on the last natural key for an EvaluationDelayReasonDescriptor, set pageToken to any value with a pageSize to paginate results. (optional)</param>
    /// <param name="pageSize">Indicates the maximum number of EvaluationDelayReasonDescriptor to return in the results. Defaults to limit if null. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="codeValue">The specific code value that is assigned to this reason an evaluation delayed. (optional)</param>
    /// <param name="description">The reason that an evaluation has been delayed. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the evaluation was delayed.  Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the evaluation was delayed.  After this date, the evaluation will need to be administered. Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
    /// <param name="_namespace">Namespace (optional)</param>
    /// <param name="shortDescription">The abbreviation or short description for EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexEvaluationDelayReasonDescriptor&gt;)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEvaluationDelayReasonDescriptor>>> GetEvaluationDelayReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) 
    { 
  
      // Same collection route and filter rules as the synchronous GET.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Per-call header copy. Add collides with default Accept or Use-Snapshot keys.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // query params 
      if (offset != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter 
      // query params 
      if (limit != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter 
      // query params 
      if (pageToken != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter 
      // query params 
      if (pageSize != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter 
      // query params 
      if (minChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter 
      // query params 
      if (maxChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter 
      // query params 
      if (totalCount != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter 
      // query params 
      if (codeValue != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter 
      // query params 
      if (description != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter 
      // query params 
      if (effectiveBeginDate != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter 
      // query params 
      if (effectiveEndDate != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter 
      // query params 
      if (id != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter 
      // query params 
      if (_namespace != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter 
      // query params 
      if (shortDescription != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
          pathParams, httpContentType); 
  
      // Captured before error mapping.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Same operation name as the synchronous variant.
        Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptors", response); 
        if (exception != null) throw exception;
      } 
  
      // Deserialized after error mapping. Duplicate response header names throw here.
      return new ApiResponse<List<RalvoBexEvaluationDelayReasonDescriptor>>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (List<RalvoBexEvaluationDelayReasonDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexEvaluationDelayReasonDescriptor>))); 
      
    } 
  
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>RalvoBexEvaluationDelayReasonDescriptor</returns>
    public RalvoBexEvaluationDelayReasonDescriptor GetEvaluationDelayReasonDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null) 
    { 
      // Only the model is returned, so the ETag needed for a later If-Match on PUT or DELETE has
      // to be read through the WithHttpInfo variant.
      ApiResponse<RalvoBexEvaluationDelayReasonDescriptor> localVarResponse = GetEvaluationDelayReasonDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot); 
      return localVarResponse.Data; 
    } 
  
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>ApiResponse of RalvoBexEvaluationDelayReasonDescriptor</returns>
    public ApiResponse<RalvoBexEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null) 
    { 
      // verify the required parameter 'id' is set 
      if (id == null) 
        throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->GetEvaluationDelayReasonDescriptorsById");
  
      // The id goes in the path here, unlike the collection GET, where id is just one of the query
      // filters.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/{id}";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Per-call copy. Accept, If-None-Match and Use-Snapshot use Add and throw if DefaultHeader
      // already has them.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // No body is sent. The content type is chosen only for uniformity.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // A null selection leaves Accept unset.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // path parameter 
      if (id != null) 
        pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter 
      // header parameter 
      if (ifNoneMatch != null) 
        headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Overrides a default Authorization whenever a token is set.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
          pathParams, httpContentType); 
  
      // Under standard HTTP, a matching If-None-Match produces 304 with no body. The status
      // recorded here is how a caller tells that apart from a fresh 200.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // The factory decides whether a 304 or 404 becomes an exception.
        Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptorsById", response); 
        if (exception != null) throw exception;
      } 
  
      // The model is deserialized only after error mapping has passed.
      return new ApiResponse<RalvoBexEvaluationDelayReasonDescriptor>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (RalvoBexEvaluationDelayReasonDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexEvaluationDelayReasonDescriptor))); 
      
    } 
  
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of RalvoBexEvaluationDelayReasonDescriptor</returns>
    public async System.Threading.Tasks.Task<RalvoBexEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null) 
    { 
     // Discards the status and ETag. Use the AsyncWithHttpInfo variant for conditional reads.
     ApiResponse<RalvoBexEvaluationDelayReasonDescriptor> localVarResponse = await GetEvaluationDelayReasonDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot); 
     return localVarResponse.Data; 
  
    } 
  
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of ApiResponse (RalvoBexEvaluationDelayReasonDescriptor)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<RalvoBexEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null) 
    { 
      // verify the required parameter 'id' is set 
      if (id == null) 
        throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->GetEvaluationDelayReasonDescriptorsById");
  
      // Same path rule as the synchronous get-by-id.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/{id}";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Same Add-collision rule for Accept, If-None-Match and Use-Snapshot.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // path parameter 
      if (id != null) 
        pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter 
      // header parameter 
      if (ifNoneMatch != null) 
        headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
          pathParams, httpContentType); 
  
      // Captured before error mapping, which is what a caller checks for a 304.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Same operation name as the synchronous variant.
        Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptorsById", response); 
        if (exception != null) throw exception;
      } 
  
      // Deserialized after the factory runs.
      return new ApiResponse<RalvoBexEvaluationDelayReasonDescriptor>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (RalvoBexEvaluationDelayReasonDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexEvaluationDelayReasonDescriptor))); 
      
    } 
  
    /// <summary>
    /// Retrieves key ranges to paginate resource based on value of namespace.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">Specifies the number of partitions (i.e. rows).  If null, a default of 4 will be used. (optional, default to 4)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="codeValue">The specific code value that is assigned to this reason an evaluation delayed. (optional)</param>
    /// <param name="description">The reason that an evaluation has been delayed. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the evaluation was delayed.  Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the evaluation was delayed.  After this date, the evaluation will need to be administered. Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
    /// <param name="_namespace">Namespace (optional)</param>
    /// <param name="shortDescription">The abbreviation or short description for EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>InlineResponse200</returns>
    public InlineResponse200 GetEvaluationDelayReasonDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) 
    { 
      // Returns only the partition body. The filters given here should match the later paged reads
      // so that the key ranges describe the same record set.
      ApiResponse<InlineResponse200> localVarResponse = GetEvaluationDelayReasonDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot); 
      return localVarResponse.Data; 
    } 
  
    /// <summary>
    /// Retrieves key ranges to paginate resource based on value of namespace.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">Specifies the number of partitions (i.e. rows).  If null, a default of 4 will be used. (optional, default to 4)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="codeValue">The specific code value that is assigned to this reason an evaluation delayed. (optional)</param>
    /// <param name="description">The reason that an evaluation has been delayed. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the evaluation was delayed.  Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the evaluation was delayed.  After this date, the evaluation will need to be administered. Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
    /// <param name="_namespace">Namespace (optional)</param>
    /// <param name="shortDescription">The abbreviation or short description for EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>ApiResponse of InlineResponse200</returns>
    public ApiResponse<InlineResponse200> GetEvaluationDelayReasonDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) 
    { 
  
      // GET on the partitions route. It returns key ranges for splitting a bulk load and no
      // descriptor records.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/partitions";
      var pathParams = new Dictionary<String, String>(); 
      // number is left out when null, and the server then applies its documented default of 4.
      var queryParams = new List<KeyValuePair<String, String>>();
      // Per-call copy. Accept and Use-Snapshot collide with identical default keys.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // No body is sent. Set for uniformity only.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // Accept is omitted when the selection returns null.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // query params 
      if (number != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter 
      // query params 
      if (minChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter 
      // query params 
      if (maxChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter 
      // query params 
      if (codeValue != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter 
      // query params 
      if (description != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter 
      // query params 
      if (effectiveBeginDate != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter 
      // query params 
      if (effectiveEndDate != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter 
      // query params 
      if (id != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter 
      // query params 
      if (_namespace != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter 
      // query params 
      if (shortDescription != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
          pathParams, httpContentType); 
  
      // Captured before error mapping.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Name used in factory-built exceptions.
        Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptorsPartitions", response); 
        if (exception != null) throw exception;
      } 
  
      // Deserialized into InlineResponse200, the partitions response model, after error mapping.
      return new ApiResponse<InlineResponse200>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200))); 
      
    } 
  
    /// <summary>
    /// Retrieves key ranges to paginate resource based on value of namespace.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">Specifies the number of partitions (i.e. rows).  If null, a default of 4 will be used. (optional, default to 4)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="codeValue">The specific code value that is assigned to this reason an evaluation delayed. (optional)</param>
    /// <param name="description">The reason that an evaluation has been delayed. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the evaluation was delayed.  Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the evaluation was delayed.  After this date, the evaluation will need to be administered. Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
    /// <param name="_namespace">Namespace (optional)</param>
    /// <param name="shortDescription">The abbreviation or short description for EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of InlineResponse200</returns>
    public async System.Threading.Tasks.Task<InlineResponse200> GetEvaluationDelayReasonDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) 
    { 
     // Discards status and headers. Use the AsyncWithHttpInfo variant if they are needed.
     ApiResponse<InlineResponse200> localVarResponse = await GetEvaluationDelayReasonDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot); 
     return localVarResponse.Data; 
  
    } 
  
    /// <summary>
    /// Retrieves key ranges to paginate resource based on value of namespace.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">Specifies the number of partitions (i.e. rows).  If null, a default of 4 will be used. (optional, default to 4)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="codeValue">The specific code value that is assigned to this reason an evaluation delayed. (optional)</param>
    /// <param name="description">The reason that an evaluation has been delayed. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the evaluation was delayed.  Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the evaluation was delayed.  After this date, the evaluation will need to be administered. Expected format is &#x60;mm/dd/yyyy&#x60;. (optional)</param>
    /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
    /// <param name="_namespace">Namespace (optional)</param>
    /// <param name="shortDescription">The abbreviation or short description for EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of ApiResponse (InlineResponse200)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetEvaluationDelayReasonDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) 
    { 
  
      // Same partitions route and parameter rules as the synchronous variant.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/partitions";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Same Add-collision rule for Accept and Use-Snapshot.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // query params 
      if (number != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter 
      // query params 
      if (minChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter 
      // query params 
      if (maxChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter 
      // query params 
      if (codeValue != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter 
      // query params 
      if (description != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter 
      // query params 
      if (effectiveBeginDate != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter 
      // query params 
      if (effectiveEndDate != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter 
      // query params 
      if (id != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter 
      // query params 
      if (_namespace != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter 
      // query params 
      if (shortDescription != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
          pathParams, httpContentType); 
  
      // Captured before error mapping.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Same operation name as the synchronous variant.
        Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptorsPartitions", response); 
        if (exception != null) throw exception;
      } 
  
      // Deserialized after the factory runs.
      return new ApiResponse<InlineResponse200>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200))); 
      
    } 
  
    /// <summary>
    /// Retrieves changed resource identifying properties for updated resources based on change version.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange&gt;</returns>
    public List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>KeyChangesEvaluationDelayReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) 
    { 
      // Returns only the list of key changes. Total-Count is available only through WithHttpInfo.
      ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>> localVarResponse = KeyChangesEvaluationDelayReasonDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot); 
      return localVarResponse.Data; 
    } 
  
    /// <summary>
    /// Retrieves changed resource identifying properties for updated resources based on change version.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange&gt;</returns>
    public ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>> KeyChangesEvaluationDelayReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) 
    { 
  
      // GET on the keyChanges route. It lists records whose identifying key changed within the
      // change-version window and alters nothing.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/keyChanges";
      var pathParams = new Dictionary<String, String>(); 
      // Only non-null paging and version arguments are sent, so omitted bounds leave the window
      // open on that side.
      var queryParams = new List<KeyValuePair<String, String>>();
      // Per-call copy. Accept and Use-Snapshot use Add and throw if DefaultHeader already holds
      // them.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // No body is sent. Set for uniformity only.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // A null selection leaves Accept unset.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // query params 
      if (offset != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter 
      // query params 
      if (limit != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter 
      // query params 
      if (minChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter 
      // query params 
      if (maxChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter 
      // query params 
      if (totalCount != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
          pathParams, httpContentType); 
  
      // Captured before error mapping.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Name used in factory-built exceptions.
        Exception exception = ExceptionFactory("KeyChangesEvaluationDelayReasonDescriptors", response); 
        if (exception != null) throw exception;
      } 
  
      // Deserialized after error mapping. Duplicate response header names throw in ToDictionary.
      return new ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>))); 
      
    } 
  
    /// <summary>
    /// Retrieves changed resource identifying properties for updated resources based on change version.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange&gt;</returns>
    public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>> KeyChangesEvaluationDelayReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) 
    { 
     // Discards headers, including Total-Count.
     ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>> localVarResponse = await KeyChangesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot); 
     return localVarResponse.Data; 
  
    } 
  
    /// <summary>
    /// Retrieves changed resource identifying properties for updated resources based on change version.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="useSnapshot">Indicates if a snapshot should be used. Valid values are true or false. (optional, default to false)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange&gt;)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>>> KeyChangesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) 
    { 
  
      // Same keyChanges route as the synchronous variant.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/keyChanges";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Same Add-collision rule for Accept and Use-Snapshot.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // query params 
      if (offset != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter 
      // query params 
      if (limit != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter 
      // query params 
      if (minChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter 
      // query params 
      if (maxChangeVersion != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter 
      // query params 
      if (totalCount != null)
        queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter 
      // header parameter 
      if (useSnapshot != null) 
        headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter 
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
          Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
          pathParams, httpContentType); 
  
      // Captured before error mapping.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Same operation name as the synchronous variant.
        Exception exception = ExceptionFactory("KeyChangesEvaluationDelayReasonDescriptors", response); 
        if (exception != null) throw exception;
      } 
  
      // Deserialized after the factory runs.
      return new ApiResponse<List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          (List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange>))); 
      
    } 
  
    /// <summary>
    /// A POST operation can be used to create or update resources.  In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an HTTP 400 (Bad Request). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.  When using POST, if the resource already exists, all reference properties that have been provided must be valid - such as a webApplicationId for ApiClients - or a 400 Bad Request will be returned.&lt;p&gt;Similarly, if using POST to update, any scalar properties that are not provided in the request body will be considered emptied out as a natural PUT resource update operation.&lt;/p&gt;
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the \&quot;EvaluationDelayReasonDescriptor\&quot; resource to be created or updated.</param>
    /// <returns>ApiResponse of Object(void)</returns>
    public ApiResponse<Object>PostEvaluationDelayReasonDescriptorWithHttpInfo (RalvoBexEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor) 
    { 
      // verify the required parameter 'evaluationDelayReasonDescriptor' is set 
      if (evaluationDelayReasonDescriptor == null) 
        throw new ApiException(400, "Missing required parameter 'evaluationDelayReasonDescriptor' when calling EvaluationDelayReasonDescriptorsApi->PostEvaluationDelayReasonDescriptor");
  
      // POST goes to the collection route with no id in the path. The service matches on natural
      // key values in the body, as the summary above describes.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Per-call copy. Only Accept is added with Add here, so only a default Accept key can
      // collide.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // application/json is what the serialized model body needs.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // A null selection leaves Accept unset.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // body parameter 
      if (evaluationDelayReasonDescriptor != null && evaluationDelayReasonDescriptor.GetType() != typeof(byte[]))
      {
        // The model is serialized to JSON before sending. An id set on the model is included in
        // the body, which the service rejects with 400 according to the summary above.
        postBody = this.Configuration.ApiClient.Serialize(evaluationDelayReasonDescriptor); // http body (model) parameter
      }
      else
      {
        postBody = evaluationDelayReasonDescriptor; // byte array
      }
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
          Method.POST, queryParams, postBody, headerParams, formParams, fileParams, 
          pathParams, httpContentType); 
  
      // Captured before error mapping.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Name used in factory-built exceptions.
        Exception exception = ExceptionFactory("PostEvaluationDelayReasonDescriptor", response); 
        if (exception != null) throw exception;
      } 
  
      // Data is always null. Any response headers, such as an ETag or location, are available only
      // through this ApiResponse.
      return new ApiResponse<Object>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          null); 
    } 
  
    /// <summary>
    /// A POST operation can be used to create or update resources.  In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an HTTP 400 (Bad Request). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.  When using POST, if the resource already exists, all reference properties that have been provided must be valid - such as a webApplicationId for ApiClients - or a 400 Bad Request will be returned.&lt;p&gt;Similarly, if using POST to update, any scalar properties that are not provided in the request body will be considered emptied out as a natural PUT resource update operation.&lt;/p&gt;
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the \&quot;EvaluationDelayReasonDescriptor\&quot; resource to be created or updated.</param>
    /// <returns>Task of void</returns>
    public async System.Threading.Tasks.Task PostEvaluationDelayReasonDescriptorAsync (RalvoBexEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor) 
    { 
        // The response is awaited and dropped. Use the AsyncWithHttpInfo variant to read status or
        // headers.
        await PostEvaluationDelayReasonDescriptorAsyncWithHttpInfo(evaluationDelayReasonDescriptor); 
  
    } 
  
    /// <summary>
    /// A POST operation can be used to create or update resources.  In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an HTTP 400 (Bad Request). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.  When using POST, if the resource already exists, all reference properties that have been provided must be valid - such as a webApplicationId for ApiClients - or a 400 Bad Request will be returned.&lt;p&gt;Similarly, if using POST to update, any scalar properties that are not provided in the request body will be considered emptied out as a natural PUT resource update operation.&lt;/p&gt;
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the \&quot;EvaluationDelayReasonDescriptor\&quot; resource to be created or updated.</param>
    /// <returns>Task of ApiResponse</returns>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> PostEvaluationDelayReasonDescriptorAsyncWithHttpInfo (RalvoBexEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor) 
    { 
      // verify the required parameter 'evaluationDelayReasonDescriptor' is set 
      if (evaluationDelayReasonDescriptor == null) 
        throw new ApiException(400, "Missing required parameter 'evaluationDelayReasonDescriptor' when calling EvaluationDelayReasonDescriptorsApi->PostEvaluationDelayReasonDescriptor");
  
      // Same collection route and natural-key matching as the synchronous POST.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Only Accept is added with Add, so only a default Accept key can collide.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // JSON content type for the serialized model body.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // Accept is omitted when the selection returns null.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // body parameter 
      if (evaluationDelayReasonDescriptor != null && evaluationDelayReasonDescriptor.GetType() != typeof(byte[]))
      {
        // The model is serialized the same way as in the synchronous POST.
        postBody = this.Configuration.ApiClient.Serialize(evaluationDelayReasonDescriptor); // http body (model) parameter
      }
      else
      {
        postBody = evaluationDelayReasonDescriptor; // byte array
      }
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
          Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
          pathParams, httpContentType); 
  
      // Captured before error mapping.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Same operation name as the synchronous POST.
        Exception exception = ExceptionFactory("PostEvaluationDelayReasonDescriptor", response); 
        if (exception != null) throw exception;
      } 
  
      // Data is always null, and only status and headers carry the result.
      return new ApiResponse<Object>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          null); 
      
    } 
  
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the \&quot;EvaluationDelayReasonDescriptor\&quot; resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    public ApiResponse<Object>PutEvaluationDelayReasonDescriptorWithHttpInfo (string id, RalvoBexEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null) 
    { 
      // verify the required parameter 'id' is set 
      if (id == null) 
        throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->PutEvaluationDelayReasonDescriptor");
      // verify the required parameter 'evaluationDelayReasonDescriptor' is set 
      if (evaluationDelayReasonDescriptor == null) 
        throw new ApiException(400, "Missing required parameter 'evaluationDelayReasonDescriptor' when calling EvaluationDelayReasonDescriptorsApi->PutEvaluationDelayReasonDescriptor");
  
      // PUT addresses the record by id in the path. Per the POST summary, this is the route to use
      // when a natural key itself must change.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/{id}";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Per-call copy. Accept and If-Match use Add and throw if DefaultHeader already holds them.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // JSON content type for the serialized model body.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // A null selection leaves Accept unset.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // path parameter 
      if (id != null) 
        pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter 
      // header parameter 
      if (ifMatch != null) 
        headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter 
  
      // body parameter 
      if (evaluationDelayReasonDescriptor != null && evaluationDelayReasonDescriptor.GetType() != typeof(byte[]))
      {
        // Serialized model body. Both the path id and this body are sent, and both were required
        // non-null above.
        postBody = this.Configuration.ApiClient.Serialize(evaluationDelayReasonDescriptor); // http body (model) parameter
      }
      else
      {
        postBody = evaluationDelayReasonDescriptor; // byte array
      }
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
          Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, 
          pathParams, httpContentType); 
  
      // Under standard HTTP, an If-Match that no longer matches yields 412. This status is how a
      // caller detects that case when the factory does not throw.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Name used in factory-built exceptions.
        Exception exception = ExceptionFactory("PutEvaluationDelayReasonDescriptor", response); 
        if (exception != null) throw exception;
      } 
  
      // Data is always null. A new ETag, if one is returned, is only in these headers.
      return new ApiResponse<Object>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          null); 
    } 
  
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the \&quot;EvaluationDelayReasonDescriptor\&quot; resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
    /// <returns>Task of void</returns>
    public async System.Threading.Tasks.Task PutEvaluationDelayReasonDescriptorAsync (string id, RalvoBexEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null) 
    { 
        // The response is awaited and dropped, so a new ETag is lost. Use the AsyncWithHttpInfo
        // variant to read it.
        await PutEvaluationDelayReasonDescriptorAsyncWithHttpInfo(id, evaluationDelayReasonDescriptor, ifMatch); 
  
    } 
  
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the \&quot;EvaluationDelayReasonDescriptor\&quot; resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> PutEvaluationDelayReasonDescriptorAsyncWithHttpInfo (string id, RalvoBexEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null) 
    { 
      // verify the required parameter 'id' is set 
      if (id == null) 
        throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->PutEvaluationDelayReasonDescriptor");
      // verify the required parameter 'evaluationDelayReasonDescriptor' is set 
      if (evaluationDelayReasonDescriptor == null) 
        throw new ApiException(400, "Missing required parameter 'evaluationDelayReasonDescriptor' when calling EvaluationDelayReasonDescriptorsApi->PutEvaluationDelayReasonDescriptor");
  
      // Same id-in-path route as the synchronous PUT.
      var path_ = "/ralvobex/evaluationDelayReasonDescriptors/{id}";
      var pathParams = new Dictionary<String, String>(); 
      var queryParams = new List<KeyValuePair<String, String>>();
      // Same Add-collision rule for Accept and If-Match.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>(); 
      var fileParams = new Dictionary<String, FileParameter>(); 
      Object postBody = null; 
  
      // to determine the Content-Type header 
      String[] httpContentTypes = new String[] { 
        "application/json" 
      };
      // JSON content type for the serialized model body.
      String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes); 
  
      // to determine the Accept header 
      String[] httpHeaderAccepts = new String[] { 
        "application/json" 
      };
      // Accept is omitted when the selection returns null.
      String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts); 
      if (httpHeaderAccept != null) 
        headerParams.Add("Accept", httpHeaderAccept); 
  
      // path parameter 
      if (id != null) 
        pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter 
      // header parameter 
      if (ifMatch != null) 
        headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter 
  
      // body parameter 
      if (evaluationDelayReasonDescriptor != null && evaluationDelayReasonDescriptor.GetType() != typeof(byte[]))
      {
        // Serialized the same way as in the synchronous PUT.
        postBody = this.Configuration.ApiClient.Serialize(evaluationDelayReasonDescriptor); // http body (model) parameter
      }
      else
      {
        postBody = evaluationDelayReasonDescriptor; // byte array
      }
  
        // authentication (oauth2_client_credentials) required 
        // oauth required 
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) 
        { 
          // Token overrides any default Authorization.
          headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken; 
        } 
  
  
      // make the HTTP request 
      IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
          Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
          pathParams, httpContentType); 
  
      // Captured before error mapping, which is where a 412 shows up.
      int statusCode = (int) response.StatusCode; 
  
      if (ExceptionFactory != null)
      { 
        // Same operation name as the synchronous PUT.
        Exception exception = ExceptionFactory("PutEvaluationDelayReasonDescriptor", response); 
        if (exception != null) throw exception;
      } 
  
      // Data is always null, and only status and headers carry the result.
      return new ApiResponse<Object>(statusCode, 
          response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
          null); 
      
    } 
  
  }
} 
