/*
 * Sends create, read, replace and delete requests for grading period descriptors to the paths
 * under /ralvobex/gradingPeriodDescriptors through Configuration.ApiClient. Each operation comes
 * in four forms: a plain call that keeps only the result's Data or discards it, the WithHttpInfo
 * method that builds and sends the request, and async versions of both. Every WithHttpInfo method
 * starts from a fresh copy of the configuration's default headers, then adds Accept, any caller
 * headers and a Bearer token, and calls CallApi or CallApiAsync. The response then passes through
 * ExceptionFactory, and if no exception comes back it is packed into an ApiResponse. Across calls,
 * the class shares only the Configuration and the exception delegate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites {
  /// <summary>
  /// Apart from Configuration and the exception delegate, instances keep no state between calls.
  /// Every request collection is a local inside its method, so two calls never share query or
  /// header lists, even when they overlap. Configuration and ExceptionFactory are read again on
  /// each call.
  /// </summary>
  public class GradingPeriodDescriptorsApi : IGradingPeriodDescriptorsApi, IApiAccessor {
    /// <summary>
    /// Backing field for ExceptionFactory. The initial lambda returns null for every operation name
    /// and response, and a null result means the calling method throws nothing and returns its
    /// ApiResponse. Both constructors replace it with Configuration.DefaultExceptionFactory.
    /// </summary>
    private ExceptionFactory _exceptionFactory = (name, response) => null;

    /// <summary>
    /// Gives this instance its own newly created Configuration, with BasePath set from the
    /// argument, instead of using Configuration.Default.
    /// </summary>
    public GradingPeriodDescriptorsApi(String basePath) {
      Configuration = new Configuration() { BasePath = basePath };
      ExceptionFactory = Configuration.DefaultExceptionFactory;
    }

    /// <summary>
    /// With no argument or null, falls back to Configuration.Default. Any later change made through
    /// this.Configuration, such as AddDefaultHeader, then acts on whatever object
    /// Configuration.Default returned.
    /// </summary>
    public GradingPeriodDescriptorsApi(Configuration configuration = null) {
      if (configuration == null)
        Configuration = Configuration.Default;
      else
        Configuration = configuration;
      // ExceptionFactory is reset to the default even when the caller supplied a configuration. A
      // custom factory must therefore be assigned after construction, or it is overwritten here.
      ExceptionFactory = Configuration.DefaultExceptionFactory;
    }

    /// <summary>
    /// Reports the base URL held by the RestClient inside Configuration.ApiClient, not the string
    /// given to the constructor. It therefore reflects whichever client the configuration holds at
    /// the moment of the call.
    /// </summary>
    public String GetBasePath() {
      return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
    }

    [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.", false)]
    public void SetBasePath(String basePath) {
    }

    /// <summary>
    /// Read again for DefaultHeader, ApiClient and AccessToken on every request, so assigning a
    /// different Configuration redirects all later calls of this instance. If it is null, building
    /// the next request fails with NullReferenceException when the default headers are copied.
    /// </summary>
    public Configuration Configuration { get; set; }

    /// <summary>
    /// Read twice after every request: once for the null test and once to invoke it. Each read
    /// passes through the multicast check. Assigning null turns off exception mapping, and then
    /// every response, whatever its status, comes back as an ApiResponse.
    /// </summary>
    public ExceptionFactory ExceptionFactory {
      get {
        // A combined delegate such as f + g has an invocation list of length 2, so this getter
        // throws InvalidOperationException. The getter is first read after CallApi returns, so the
        // HTTP request, including a DELETE, POST or PUT, has already been sent when this exception
        // surfaces.
        if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1) {
          throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
        }
        return _exceptionFactory;
      }
      // Stores any delegate as given, multicast ones included; the check runs only when the
      // property is read.
      set { _exceptionFactory = value; }
    }

    [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.", false)]
    public IDictionary<String, String> DefaultHeader() {
      // Returns a read-only view over Configuration.DefaultHeader, not a copy. Writes through the
      // view throw NotSupportedException, and later changes to the underlying dictionary show
      // through it.
      return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
    }

    [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.", false)]
    public void AddDefaultHeader(string key, string value) {
      // Forwards to the configuration, so the header joins the dictionary that every later request
      // copies as its starting headers.
      this.Configuration.AddDefaultHeader(key, value);
    }

    /// <summary>
    /// Sends the DELETE and discards the ApiResponse, so the caller never sees the status code or
    /// headers. Failure reaches the caller only as an exception, from ExceptionFactory or from the
    /// request-building code.
    /// </summary>
    public void DeleteGradingPeriodDescriptorById(string id, string ifMatch = null) {
      DeleteGradingPeriodDescriptorByIdWithHttpInfo(id, ifMatch);
    }

    /// <summary>
    /// Sends DELETE /ralvobex/gradingPeriodDescriptors/{id} and returns an ApiResponse whose Data
    /// is null, because no body is read. When the access token is non-empty it is written with the
    /// indexer, so it replaces any default Authorization header instead of throwing as Add would. A
    /// null or empty token leaves a default Authorization header in place.
    /// </summary>
    public ApiResponse<Object> DeleteGradingPeriodDescriptorByIdWithHttpInfo(string id, string ifMatch = null) {
      // A null id is rejected with an ApiException carrying 400 before anything is sent, so that
      // 400 comes from the client, not from a server response. An empty string passes this check.
      if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodDescriptorsApi->DeleteGradingPeriodDescriptorById");

      // The braces stay in the literal, and this method never replaces {id} itself. The value
      // travels to CallApi in pathParams under the matching "id" key.
      var RequestPath = "/ralvobex/gradingPeriodDescriptors/{id}";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      // Copies the default headers into a new dictionary, so the Accept, If-Match and
      // Authorization entries added below stay with this request and never reach
      // Configuration.DefaultHeader. The copy uses the default case-sensitive string comparer,
      // whatever comparer the source dictionary had.
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      // The request has no body, yet a Content-Type is still chosen from the single JSON entry and
      // passed to CallApi.
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      // Accept is added only when a non-null choice comes back. Dictionary.Add throws
      // ArgumentException if the copied defaults already hold the key "Accept" with the same
      // casing, and that would stop every call before it is sent.
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      // id was checked non-null above, so this entry is always added. ParameterToString produces
      // the text carried for {id}.
      if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
      // If-Match is sent only when supplied; without it the DELETE carries no precondition header.
      // Like Accept it uses Add, so a default header with the same name raises ArgumentException.
      if (ifMatch != null) hParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(RequestPath,
        Method.DELETE, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      // The HttpStatusCode enum is cast to its number, for example NotFound becomes 404. The value
      // is only carried into the returned ApiResponse and plays no part in the error decision.
      int statusCode = (int) response.StatusCode;

      // The factory receives the operation name and the raw response and decides what counts as an
      // error. A null return accepts the response whatever its status. The async variant passes
      // the same name string, so a factory cannot tell the two paths apart.
      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("DeleteGradingPeriodDescriptorById", response);
        if (exception != null) throw exception;
      }

      // Headers are flattened into a dictionary keyed by name, with each value converted to a
      // string. Enumerable.ToDictionary throws ArgumentException if two response headers share a
      // name. Data is null because the response body is never read.
      return new ApiResponse<Object>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        null);
      }

    /// <summary>
    /// Awaits the HTTP-info variant and drops its ApiResponse. The returned Task faults with any
    /// exception raised while building, sending or mapping the request.
    /// </summary>
    public async System.Threading.Tasks.Task DeleteGradingPeriodDescriptorByIdAsync(string id, string ifMatch = null) {
      await DeleteGradingPeriodDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
    }

    /// <summary>
    /// Follows DeleteGradingPeriodDescriptorByIdWithHttpInfo step for step; the only difference is
    /// that it awaits CallApiAsync. Any change to headers, parameters or mapping has to be made in
    /// both.
    /// </summary>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradingPeriodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null) {
      // Because the method is async, this ApiException is not thrown at the call site. It is
      // stored in the returned Task and surfaces when that Task is awaited.
      if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodDescriptorsApi->DeleteGradingPeriodDescriptorById");

      var RequestPath = "/ralvobex/gradingPeriodDescriptors/{id}";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
      if (ifMatch != null) hParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(RequestPath,
        Method.DELETE, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      // As in the synchronous path, the request has already completed when the factory is read, so
      // a multicast delegate throws only after the DELETE has gone out.
      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("DeleteGradingPeriodDescriptorById", response);
        if (exception != null) throw exception;
      }

      return new ApiResponse<Object>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        null);
    }

    /// <summary>
    /// Returns only Data from the GET on the deletes path. If Deserialize yields null, the caller
    /// receives null, and the status and headers are never exposed.
    /// </summary>
    public List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete> DeletesGradingPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
      var localVarResponse = DeletesGradingPeriodDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
      return localVarResponse.Data;
    }

    /// <summary>
    /// Sends GET /ralvobex/gradingPeriodDescriptors/deletes with optional paging and change-version
    /// filters and deserializes a list of TrackedChangesRalvoBexGradingPeriodDescriptorDelete. No
    /// argument is required, so there is no validation step; with every argument null, the query is
    /// empty.
    /// </summary>
    public ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
      var RequestPath = "/ralvobex/gradingPeriodDescriptors/deletes";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      // Each filter is sent only when it has a value, and null leaves its key out of the query.
      // Zero counts as a value: offset 0 or limit 0 passes the null test and is sent. Pairs are
      // appended in the order offset, limit, minChangeVersion, maxChangeVersion, totalCount.
      if (offset != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
      if (limit != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
      // The two change-version bounds are added independently, with no ordering enforced between
      // min and max.
      if (minChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
      if (maxChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
      // totalCount false is sent as well, since only a null bool? is skipped.
      if (totalCount != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
      // The snapshot identifier travels as a header, not a query pair. It uses Add, so a default
      // header named Snapshot-Identifier raises ArgumentException.
      if (snapshotIdentifier != null) hParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(RequestPath,
        Method.GET, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("DeletesGradingPeriodDescriptors", response);
        if (exception != null) throw exception;
      }

      // Deserialize's result is cast to the list type: a null result passes the cast and becomes
      // Data, while an object of another type throws InvalidCastException. The body is parsed only
      // after the factory has returned null for this response.
      return new ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        (List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>)));
      }

    /// <summary>
    /// Async form that awaits the HTTP-info call and returns only Data.
    /// </summary>
    public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
      var localVarResponse = await DeletesGradingPeriodDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
      return localVarResponse.Data;
    }

    /// <summary>
    /// Sends the same request as DeletesGradingPeriodDescriptorsWithHttpInfo through CallApiAsync.
    /// The filter list and its order must stay identical between the two.
    /// </summary>
    public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>>> DeletesGradingPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
      var RequestPath = "/ralvobex/gradingPeriodDescriptors/deletes";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      if (offset != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
      if (limit != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
      if (minChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
      if (maxChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
      if (totalCount != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
      // Snapshot-Identifier goes in as a header here too, and is added only when non-null.
      if (snapshotIdentifier != null) hParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(RequestPath,
        Method.GET, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("DeletesGradingPeriodDescriptors", response);
        if (exception != null) throw exception;
      }

      // The cast and deserialization run after the awaited call, with the same null and type rules
      // as the synchronous version.
      return new ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        (List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>)));
    }

    /// <summary>
    /// Synchronous list read that keeps only the deserialized descriptors.
    /// </summary>
    public List<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null) {
      var localVarResponse = GetGradingPeriodDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradingPeriodDescriptorId, snapshotIdentifier);
      return localVarResponse.Data;
    }

    /// <summary>
    /// Sends GET /ralvobex/gradingPeriodDescriptors with the same paging and change-version filters
    /// as the deletes and keyChanges reads, plus gradingPeriodDescriptorId as an extra query
    /// filter. With every argument null, only the headers shape the request.
    /// </summary>
    public ApiResponse<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null) {
      var RequestPath = "/ralvobex/gradingPeriodDescriptors";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      if (offset != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
      if (limit != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
      if (minChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
      if (maxChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
      if (totalCount != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
      // The descriptor id filter is an int? sent in the query and appended after totalCount. This
      // is separate from the string id that the by-id methods place in the {id} path.
      if (gradingPeriodDescriptorId != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptorId", gradingPeriodDescriptorId)); // query parameter
      if (snapshotIdentifier != null) hParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(RequestPath,
        Method.GET, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        // The factory sees "GetGradingPeriodDescriptors", the same name the async variant passes.
        Exception exception = ExceptionFactory("GetGradingPeriodDescriptors", response);
        if (exception != null) throw exception;
      }

      // Cast to List<RalvoBexGradingPeriodDescriptor>: null passes through as Data, and a
      // mismatched type throws InvalidCastException.
      return new ApiResponse<List<RalvoBexGradingPeriodDescriptor>>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        (List<RalvoBexGradingPeriodDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexGradingPeriodDescriptor>)));
      }

    public async System.Threading.Tasks.Task<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null) {
      var localVarResponse = await GetGradingPeriodDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradingPeriodDescriptorId, snapshotIdentifier);
      return localVarResponse.Data;
    }

    /// <summary>
    /// Async twin of GetGradingPeriodDescriptorsWithHttpInfo with the same seven arguments in the
    /// same order. Keep the two query builders identical.
    /// </summary>
    public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriodDescriptor>>> GetGradingPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null) {
      var RequestPath = "/ralvobex/gradingPeriodDescriptors";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      if (offset != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
      if (limit != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
      if (minChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
      if (maxChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
      if (totalCount != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
      // The descriptor id filter goes last here as well, so both variants produce the same query
      // order.
      if (gradingPeriodDescriptorId != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptorId", gradingPeriodDescriptorId)); // query parameter
      if (snapshotIdentifier != null) hParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(RequestPath,
        Method.GET, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("GetGradingPeriodDescriptors", response);
        if (exception != null) throw exception;
      }

      return new ApiResponse<List<RalvoBexGradingPeriodDescriptor>>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        (List<RalvoBexGradingPeriodDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexGradingPeriodDescriptor>)));
    }

    /// <summary>
    /// Fetches one descriptor by its string id and returns only Data. The status code, which the
    /// plain call discards, is available from the HTTP-info variant.
    /// </summary>
    public RalvoBexGradingPeriodDescriptor GetGradingPeriodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
      var localVarResponse = GetGradingPeriodDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
      return localVarResponse.Data;
    }

    /// <summary>
    /// Sends GET /ralvobex/gradingPeriodDescriptors/{id}. A null id fails with a client-side
    /// ApiException of 400 before any headers are built, and the two optional headers are added
    /// only when given.
    /// </summary>
    public ApiResponse<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
      if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodDescriptorsApi->GetGradingPeriodDescriptorsById");

      var RequestPath = "/ralvobex/gradingPeriodDescriptors/{id}";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
      // If-None-Match is added only when non-null. The status of a conditional response reaches
      // the caller only through ApiResponse.StatusCode.
      if (ifNoneMatch != null) hParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
      // Headers are added in the order Accept, If-None-Match, Snapshot-Identifier, each with Add.
      // The first whose name already appears in the copied defaults throws, and the request is not
      // sent.
      if (snapshotIdentifier != null) hParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(RequestPath,
        Method.GET, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("GetGradingPeriodDescriptorsById", response);
        if (exception != null) throw exception;
      }

      // The single-object cast follows the list reads: null passes, and a mismatched type throws
      // InvalidCastException.
      return new ApiResponse<RalvoBexGradingPeriodDescriptor>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        (RalvoBexGradingPeriodDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexGradingPeriodDescriptor)));
      }

    /// <summary>
    /// Async form returning only the fetched descriptor.
    /// </summary>
    public async System.Threading.Tasks.Task<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
      var localVarResponse = await GetGradingPeriodDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
      return localVarResponse.Data;
    }

    public async System.Threading.Tasks.Task<ApiResponse<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
      // This null check is captured in the returned Task instead of throwing synchronously, as in
      // every async method of this class.
      if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodDescriptorsApi->GetGradingPeriodDescriptorsById");

      var RequestPath = "/ralvobex/gradingPeriodDescriptors/{id}";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
      if (ifNoneMatch != null) hParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
      if (snapshotIdentifier != null) hParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(RequestPath,
        Method.GET, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        // Same operation name as the synchronous by-id read, so one factory rule covers both.
        Exception exception = ExceptionFactory("GetGradingPeriodDescriptorsById", response);
        if (exception != null) throw exception;
      }

      return new ApiResponse<RalvoBexGradingPeriodDescriptor>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        (RalvoBexGradingPeriodDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexGradingPeriodDescriptor)));
      }

    /// <summary>
    /// Returns only Data from the keyChanges read.
    /// </summary>
    public List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange> KeyChangesGradingPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
      var localVarResponse = KeyChangesGradingPeriodDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
      return localVarResponse.Data;
    }

    /// <summary>
    /// Sends GET /ralvobex/gradingPeriodDescriptors/keyChanges with the same filters and ordering
    /// as the deletes read, but deserializes TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange
    /// items.
    /// </summary>
    public ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
      var RequestPath = "/ralvobex/gradingPeriodDescriptors/keyChanges";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      if (offset != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
      if (limit != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
      if (minChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
      if (maxChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
      if (totalCount != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
      // As in the other reads, the snapshot identifier is a header, added only when present.
      if (snapshotIdentifier != null) hParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(RequestPath,
        Method.GET, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("KeyChangesGradingPeriodDescriptors", response);
        if (exception != null) throw exception;
      }

      // Null from Deserialize becomes null Data, and a different type throws InvalidCastException
      // at the cast.
      return new ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        (List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>)));
      }

    public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
      var localVarResponse = await KeyChangesGradingPeriodDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
      return localVarResponse.Data;
    }

    /// <summary>
    /// Async twin of KeyChangesGradingPeriodDescriptorsWithHttpInfo. Query construction must match
    /// it filter for filter.
    /// </summary>
    public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>>> KeyChangesGradingPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
      var RequestPath = "/ralvobex/gradingPeriodDescriptors/keyChanges";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      if (offset != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
      if (limit != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
      if (minChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
      if (maxChangeVersion != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
      if (totalCount != null) qParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
      if (snapshotIdentifier != null) hParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(RequestPath,
        Method.GET, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("KeyChangesGradingPeriodDescriptors", response);
        if (exception != null) throw exception;
      }

      // The result is built only after the factory returned null for the response.
      return new ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        (List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>)));
    }

    /// <summary>
    /// Creates a descriptor with POST and discards the ApiResponse, so the caller never sees the
    /// status and headers returned.
    /// </summary>
    public void PostGradingPeriodDescriptor(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor) {
      PostGradingPeriodDescriptorWithHttpInfo(gradingPeriodDescriptor);
    }

    /// <summary>
    /// Sends the descriptor as the body of POST /ralvobex/gradingPeriodDescriptors. Unlike the
    /// reads, a body is present, so the JSON Content-Type chosen here describes real content. Data
    /// in the result is null.
    /// </summary>
    public ApiResponse<Object> PostGradingPeriodDescriptorWithHttpInfo(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor) {
      // The body model is required; null is rejected with an ApiException of 400 before any
      // collection is built.
      if (gradingPeriodDescriptor == null) throw new ApiException(400, "Missing required parameter 'gradingPeriodDescriptor' when calling GradingPeriodDescriptorsApi->PostGradingPeriodDescriptor");

      var RequestPath = "/ralvobex/gradingPeriodDescriptors";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      // The model goes through ApiClient.Serialize, and the result becomes postBody, which CallApi
      // sends with the Content-Type chosen above.
      if (gradingPeriodDescriptor != null && gradingPeriodDescriptor.GetType() != typeof(byte[])) {
        postBody = Configuration.ApiClient.Serialize(gradingPeriodDescriptor); // http body (model) parameter
      }
      else {
        postBody = gradingPeriodDescriptor; // byte array
      }

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(RequestPath,
        Method.POST, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        // The factory sees "PostGradingPeriodDescriptor". Because it runs after the POST has
        // completed, an exception here does not mean the server did nothing.
        Exception exception = ExceptionFactory("PostGradingPeriodDescriptor", response);
        if (exception != null) throw exception;
      }

      return new ApiResponse<Object>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        null);
      }

    /// <summary>
    /// Async create that awaits the HTTP-info variant and returns no value.
    /// </summary>
    public async System.Threading.Tasks.Task PostGradingPeriodDescriptorAsync(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor) {
      await PostGradingPeriodDescriptorAsyncWithHttpInfo(gradingPeriodDescriptor);
    }

    public async System.Threading.Tasks.Task<ApiResponse<Object>> PostGradingPeriodDescriptorAsyncWithHttpInfo(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor) {
      // Stored in the returned Task rather than thrown at the call site, because the method is
      // async.
      if (gradingPeriodDescriptor == null) throw new ApiException(400, "Missing required parameter 'gradingPeriodDescriptor' when calling GradingPeriodDescriptorsApi->PostGradingPeriodDescriptor");

      var RequestPath = "/ralvobex/gradingPeriodDescriptors";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      // Serialization matches the synchronous POST, so both variants send the same body for the
      // same model.
      if (gradingPeriodDescriptor != null && gradingPeriodDescriptor.GetType() != typeof(byte[])) {
        postBody = Configuration.ApiClient.Serialize(gradingPeriodDescriptor); // http body (model) parameter
      }
      else {
        postBody = gradingPeriodDescriptor; // byte array
      }

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(RequestPath,
        Method.POST, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("PostGradingPeriodDescriptor", response);
        if (exception != null) throw exception;
      }

      return new ApiResponse<Object>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        null);
    }

    /// <summary>
    /// Replaces the descriptor at {id} with PUT and returns nothing to the caller.
    /// </summary>
    public void PutGradingPeriodDescriptor(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null) {
      PutGradingPeriodDescriptorWithHttpInfo(id, gradingPeriodDescriptor, ifMatch);
    }

    /// <summary>
    /// Combines the path id, the optional If-Match header and the serialized body in one PUT; the
    /// result carries the status and headers, with null Data.
    /// </summary>
    public ApiResponse<Object> PutGradingPeriodDescriptorWithHttpInfo(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null) {
      // id is checked first and the body second, so when both are null the message names id.
      // Neither check touches the network.
      if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodDescriptorsApi->PutGradingPeriodDescriptor");
      if (gradingPeriodDescriptor == null) throw new ApiException(400, "Missing required parameter 'gradingPeriodDescriptor' when calling GradingPeriodDescriptorsApi->PutGradingPeriodDescriptor");

      var RequestPath = "/ralvobex/gradingPeriodDescriptors/{id}";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      // The path value comes only from the id argument; the body is serialized separately and is
      // not compared with it.
      if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
      if (ifMatch != null) hParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
      // The descriptor is serialized after the headers are added. An ArgumentException from a
      // duplicate header therefore stops the call before serialization runs.
      if (gradingPeriodDescriptor != null && gradingPeriodDescriptor.GetType() != typeof(byte[])) {
        postBody = Configuration.ApiClient.Serialize(gradingPeriodDescriptor); // http body (model) parameter
      }
      else {
        postBody = gradingPeriodDescriptor; // byte array
      }

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(RequestPath,
        Method.PUT, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        // The operation name given to the factory is shared with the async PUT.
        Exception exception = ExceptionFactory("PutGradingPeriodDescriptor", response);
        if (exception != null) throw exception;
      }

      return new ApiResponse<Object>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        null);
      }

    /// <summary>
    /// Async replace that awaits the HTTP-info variant and returns no value.
    /// </summary>
    public async System.Threading.Tasks.Task PutGradingPeriodDescriptorAsync(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null) {
      await PutGradingPeriodDescriptorAsyncWithHttpInfo(id, gradingPeriodDescriptor, ifMatch);
    }

    public async System.Threading.Tasks.Task<ApiResponse<Object>> PutGradingPeriodDescriptorAsyncWithHttpInfo(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null) {
      // Both argument checks end up in the returned Task, in the same order as the synchronous
      // PUT: id, then body.
      if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodDescriptorsApi->PutGradingPeriodDescriptor");
      if (gradingPeriodDescriptor == null) throw new ApiException(400, "Missing required parameter 'gradingPeriodDescriptor' when calling GradingPeriodDescriptorsApi->PutGradingPeriodDescriptor");

      var RequestPath = "/ralvobex/gradingPeriodDescriptors/{id}";
      Dictionary<String, String> pathParams = new Dictionary<String, String>();
      var qParams = new List<KeyValuePair<String, String>>();
      var hParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      Dictionary<String, String> formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, FileParameter>();
      Object postBody = null;

      // to determine the Content-Type header
      String[] httpContentTypes = new String[] {
        "application/json"
      };
      String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

      // to determine the Accept header
      String[] httpAccepts = new String[] {
        "application/json"
      };
      String httpAccept = Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
      if (httpAccept != null)
        hParams.Add("Accept", httpAccept);

      if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
      if (ifMatch != null) hParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
      // Same serialization step as the synchronous PUT, run before the token is attached and the
      // request is awaited.
      if (gradingPeriodDescriptor != null && gradingPeriodDescriptor.GetType() != typeof(byte[])) {
        postBody = Configuration.ApiClient.Serialize(gradingPeriodDescriptor); // http body (model) parameter
      }
      else {
        postBody = gradingPeriodDescriptor; // byte array
      }

      // authentication (oauth) required
      // oauth required
      if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        hParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
      
      // make the HTTP request
      IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(RequestPath,
        Method.PUT, qParams, postBody, hParams, formParams, fileParams, pathParams, 
        httpContentType);

      int statusCode = (int) response.StatusCode;

      if (ExceptionFactory != null) {
        Exception exception = ExceptionFactory("PutGradingPeriodDescriptor", response);
        if (exception != null) throw exception;
      }

      // Data stays null, so awaiting PutGradingPeriodDescriptorAsync yields only completion or a
      // fault.
      return new ApiResponse<Object>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => ((object)x.Value).ToString()), 
        null);
    }
  }
}
