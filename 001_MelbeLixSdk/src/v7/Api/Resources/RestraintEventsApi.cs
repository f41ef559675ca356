using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v7.Models.Resources;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.v7.Api.Resources
{
 /// <summary>
 /// Represents a collection of functions to interact with the API endpoints
 /// </summary>
 public class RestraintEventsApi : IRestraintEventsApi, MelbeLix.Sdk.Client.IApiAccessor
 {
 /// <summary>
 /// Placeholder that returns null, which means "throw nothing". Both constructors replace it with
 /// Configuration.DefaultExceptionFactory, so this lambda only applies if a caller sets
 /// ExceptionFactory back to it.
 /// </summary>
 private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) =>
 {
   return null;
 };


 /// <summary>
 /// Initializes a new instance of the <see cref="RestraintEventsApi"/> class.
 /// using Configuration object
 /// </summary>
 /// <returns></returns>
 public RestraintEventsApi(String basePath)

 {

 // Builds a private Configuration, so this instance does not share headers or token with
 // Configuration.Default.
 this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

 // Replaces the null-returning field default, so non-success responses become exceptions unless
 // the caller sets another factory.
 ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
 }


 /// <summary>
 /// Initializes a new instance of the <see cref="RestraintEventsApi"/> class
 /// using Configuration object
 /// </summary>
 /// <param name="configuration">An instance of Configuration</param>
 /// <returns></returns>
 public RestraintEventsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
 {
 // A null argument shares the process-wide Configuration.Default. Changes to its headers or token
 // then affect every API object built this way.
 if (configuration == null) // use the default one in Configuration
 this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
 else
 this.Configuration = configuration;

 // Same reason as the other constructor: without this line the null-returning placeholder would
 // never raise an exception.
 ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
 }

 /// <summary>
 /// Gets the base path of the API client.
 /// </summary>
 /// <value>The base path</value>
 public String GetBasePath()
 {
 // Reads the URL the RestClient actually uses. That can differ from Configuration.BasePath if
 // ApiClient has been replaced.
 return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
 }

 /// <summary>
 /// Sets the base path of the API client.
 /// </summary>
 /// <value>The base path</value>
 [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
 public void SetBasePath(String basePath)
 {
 // do nothing
 }

 /// <summary>
 /// Gets or sets the configuration object
 /// </summary>
 /// <value>An instance of the Configuration</value>
 public MelbeLix.Sdk.Client.Configuration Configuration {get; set;}

 /// <summary>
 /// Provides a factory method hook for the creation of exceptions.
 /// </summary>
 public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
 {
 get
 {
 // Every request reads this getter and expects one exception or null. A delegate that combines
 // several handlers could return only the last one's result, so it is refused. The setter still
 // accepts such a delegate, so the InvalidOperationException appears on the next request, not on
 // assignment.
 if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
 {
 throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
 }
 return _exceptionFactory;
 }
 set { _exceptionFactory = value; }
 }

 /// <summary>
 /// Gets the default header.
 /// </summary>
 /// <returns>Dictionary of HTTP header</returns>
 [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
 public IDictionary<String, String> DefaultHeader()
 {
 // ReadOnlyDictionary wraps the dictionary and does not copy it. Later header changes on the
 // Configuration show through this view, but callers cannot add entries through it.
 return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
 }

 /// <summary>
 /// Add default header.
 /// </summary>
 /// <param name="key">Header parameter key.</param>
 /// <param name="value">Header parameter value.</param>
 /// <returns></returns>
 [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
 public void AddDefaultHeader(string key, string value)
 {
 // Writes straight into the shared Configuration, so the header is sent on every later request
 // from every API object that uses this Configuration.
 this.Configuration.AddDefaultHeader(key, value);
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource can be deleted.</param>
 /// <param name="ifMatch"> (optional)</param>
 /// <returns></returns>
 public void DeleteRestraintEventById (string id, string ifMatch = null)
 {
 DeleteRestraintEventByIdWithHttpInfo(id, ifMatch);

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource can be deleted.</param>
 /// <param name="ifMatch"> (optional)</param>
 /// <returns>ApiResponse of Object(void)</returns>
 public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteRestraintEventByIdWithHttpInfo (string id, string ifMatch = null)
 {
 // verify the required parameter 'id' is set
 if (id == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->DeleteRestraintEventById");

 // {id} is replaced from pathParams by the ApiClient.
 var path = "/ralvobex/restraintEvents/{id}";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 // Each request copies the configured default headers so that its own headers never change the
 // shared Configuration. Accept, If-Match, If-None-Match and Use-Snapshot are added with
 // Dictionary.Add, which throws ArgumentException if the defaults already hold that key.
 // Authorization is set through the indexer, so a bearer token replaces any default Authorization
 // value. An empty or null AccessToken sends no Authorization header.
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // id was already rejected when null, so this always adds the path value that fills {id} in the
 // path.
 if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
 // If-Match is sent only when given. Under HTTP conditional-request rules the server then applies
 // the delete only if the resource's current ETag matches.
 if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
  Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 // Whether this status counts as a failure is decided only by ExceptionFactory below. If the
 // factory is null or returns null, even a 4xx or 5xx response comes back as a normal ApiResponse.
 int statusCode = (int) response.StatusCode;

 // The property getter runs here, so a multicast factory throws at this point, after the request
 // has already been sent.
 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("DeleteRestraintEventById", response);
   if (exception != null) throw exception;
 }

 // DELETE has no body to read, so Data is always null. ToDictionary throws ArgumentException if
 // the response repeats a header name.
 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   null);
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource can be deleted.</param>
 /// <param name="ifMatch"> (optional)</param>
 /// <returns>Task of void</returns>
 public async System.Threading.Tasks.Task DeleteRestraintEventByIdAsync (string id, string ifMatch = null)
 {
 await DeleteRestraintEventByIdAsyncWithHttpInfo(id, ifMatch);

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource can be deleted.</param>
 /// <param name="ifMatch"> (optional)</param>
 /// <returns>Task of ApiResponse</returns>
 public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteRestraintEventByIdAsyncWithHttpInfo (string id, string ifMatch = null)
 {
 // verify the required parameter 'id' is set
 if (id == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->DeleteRestraintEventById");

 var path = "/ralvobex/restraintEvents/{id}";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // The null check on id above guarantees this value is always present to fill {id}.
 if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
 // Optional ETag condition, as in the synchronous delete.
 if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
  Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 // As in the synchronous version, failure is judged only by ExceptionFactory.
 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("DeleteRestraintEventById", response);
   if (exception != null) throw exception;
 }

 // No body is read for DELETE, so Data is always null.
 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   null);
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>List&lt;TrackedChangesRalvoBexRestraintEventDelete&gt;</returns>
 public List<TrackedChangesRalvoBexRestraintEventDelete> DeletesRestraintEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
 {
 // Data holds the deserialized body. Callers needing the Total-Count header must use the
 // WithHttpInfo variant.
 ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>> localVarResponse = DeletesRestraintEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRestraintEventDelete&gt;</returns>
 public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexRestraintEventDelete> > DeletesRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
 {

 var path = "/ralvobex/restraintEvents/deletes";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // A null argument omits the query key entirely, so the server's own default applies, not zero.
 if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 // limit=0 asks the server for all results, per the parameter documentation. Leaving it null lets
 // the server pick its default page size.
 if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 // minChangeVersion and maxChangeVersion bound the change window used for synchronisation. Either
 // may be left out to keep that side open.
 if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 // Only sent when set. Per the parameter documentation, false suppresses the Total-Count response
 // header.
 if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
 // Snapshot use travels as a Use-Snapshot header, not as a query value. Add throws if the default
 // headers already define it.
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("DeletesRestraintEvents", response);
   if (exception != null) throw exception;
 }

 // The body is read as a list of deletion records.
 return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (List<TrackedChangesRalvoBexRestraintEventDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventDelete>)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of List&lt;TrackedChangesRalvoBexRestraintEventDelete&gt;</returns>
 public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
 {
 // Async twin of DeletesRestraintEvents; the returned list alone drops the response headers.
 ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>> localVarResponse = await DeletesRestraintEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexRestraintEventDelete&gt;)</returns>
 public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>> DeletesRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
 {

 var path = "/ralvobex/restraintEvents/deletes";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // Null arguments are skipped, as in the synchronous version.
 if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
 // Sent as a header, as in the synchronous version.
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("DeletesRestraintEvents", response);
   if (exception != null) throw exception;
 }

 return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (List<TrackedChangesRalvoBexRestraintEventDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventDelete>)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="pageToken">A token to instruct the API to start reading records after the contract of the given record. (optional)</param>
 /// <param name="pageSize">The number of results to be returned in a single request. Used in conjuction with snapshot identifier. (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="restraintEventIdentifier">The unique identifier for a restraint event. (optional)</param>
 /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
 /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
 /// <param name="incidentIdentifier">The identifier for the incident assigned by the school. (optional)</param>
 /// <param name="educationalEnvironmentDescriptor">An indication of the environment in which the student restraint event, seclusion, or time out occurs. (optional)</param>
 /// <param name="eventDate">The month, day, and year on which the limit of student control is imposed. (optional)</param>
 /// <param name="id">The Unique Resource Identifier (UUID) for the resource. (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>List&lt;RalvoBexRestraintEvent&gt;</returns>
 public List<RalvoBexRestraintEvent> GetRestraintEvents (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
 {
 // Only Data is returned. Paging headers need the WithHttpInfo form.
 ApiResponse<List<RalvoBexRestraintEvent>> localVarResponse = GetRestraintEventsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, restraintEventIdentifier, schoolId, studentUniqueId, incidentIdentifier, educationalEnvironmentDescriptor, eventDate, id, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="pageToken">A token to instruct the API to start reading records after the contract of the given record. (optional)</param>
 /// <param name="pageSize">The number of results to be returned in a single request. Used in conjuction with snapshot identifier. (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="restraintEventIdentifier">The unique identifier for a restraint event. (optional)</param>
 /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
 /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
 /// <param name="incidentIdentifier">The identifier for the incident assigned by the school. (optional)</param>
 /// <param name="educationalEnvironmentDescriptor">An indication of the environment in which the student restraint event, seclusion, or time out occurs. (optional)</param>
 /// <param name="eventDate">The month, day, and year on which the limit of student control is imposed. (optional)</param>
 /// <param name="id">The Unique Resource Identifier (UUID) for the resource. (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>ApiResponse of List&lt;RalvoBexRestraintEvent&gt;</returns>
 public MelbeLix.Sdk.Client.ApiResponse< List<RalvoBexRestraintEvent> > GetRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
 {

 var path = "/ralvobex/restraintEvents";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // offset and limit page by position. pageToken and pageSize below are a separate, token-based
 // paging pair that the documentation ties to snapshots.
 if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 // Token-based paging: per its documentation, the server resumes reading after the record the
 // token names.
 if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
 if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
 // Each non-null filter becomes one query key. Filters left null do not restrict the search.
 if (restraintEventIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "restraintEventIdentifier", restraintEventIdentifier)); // query parameter
 if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
 if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
 if (incidentIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
 if (educationalEnvironmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
 // eventDate is turned into text by ParameterToKeyValuePairs, so its date format comes from the
 // ApiClient, not from here.
 if (eventDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
 if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
 // Use-Snapshot header; Add throws on a duplicate default header of that name.
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("GetRestraintEvents", response);
   if (exception != null) throw exception;
 }

 // An empty result set deserializes to the list the body holds. Data is not filled by this method
 // itself.
 return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexRestraintEvent>>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (List<RalvoBexRestraintEvent>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRestraintEvent>)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="pageToken">A token to instruct the API to start reading records after the contract of the given record. (optional)</param>
 /// <param name="pageSize">The number of results to be returned in a single request. Used in conjuction with snapshot identifier. (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="restraintEventIdentifier">The unique identifier for a restraint event. (optional)</param>
 /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
 /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
 /// <param name="incidentIdentifier">The identifier for the incident assigned by the school. (optional)</param>
 /// <param name="educationalEnvironmentDescriptor">An indication of the environment in which the student restraint event, seclusion, or time out occurs. (optional)</param>
 /// <param name="eventDate">The month, day, and year on which the limit of student control is imposed. (optional)</param>
 /// <param name="id">The Unique Resource Identifier (UUID) for the resource. (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of List&lt;RalvoBexRestraintEvent&gt;</returns>
 public async System.Threading.Tasks.Task<List<RalvoBexRestraintEvent>> GetRestraintEventsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
 {
 ApiResponse<List<RalvoBexRestraintEvent>> localVarResponse = await GetRestraintEventsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, restraintEventIdentifier, schoolId, studentUniqueId, incidentIdentifier, educationalEnvironmentDescriptor, eventDate, id, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="pageToken">A token to instruct the API to start reading records after the contract of the given record. (optional)</param>
 /// <param name="pageSize">The number of results to be returned in a single request. Used in conjuction with snapshot identifier. (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="restraintEventIdentifier">The unique identifier for a restraint event. (optional)</param>
 /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
 /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
 /// <param name="incidentIdentifier">The identifier for the incident assigned by the school. (optional)</param>
 /// <param name="educationalEnvironmentDescriptor">An indication of the environment in which the student restraint event, seclusion, or time out occurs. (optional)</param>
 /// <param name="eventDate">The month, day, and year on which the limit of student control is imposed. (optional)</param>
 /// <param name="id">The Unique Resource Identifier (UUID) for the resource. (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of ApiResponse (List&lt;RalvoBexRestraintEvent&gt;)</returns>
 public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexRestraintEvent>>> GetRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
 {

 var path = "/ralvobex/restraintEvents";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // Same query-building rules as the synchronous GetRestraintEvents: null means the key is left
 // out.
 if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 // Token paging, as in the synchronous version.
 if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
 if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
 if (restraintEventIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "restraintEventIdentifier", restraintEventIdentifier)); // query parameter
 if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
 if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
 if (incidentIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
 if (educationalEnvironmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
 if (eventDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
 if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
 // Header, not query, as in the synchronous version.
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("GetRestraintEvents", response);
   if (exception != null) throw exception;
 }

 return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexRestraintEvent>>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (List<RalvoBexRestraintEvent>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRestraintEvent>)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource can be deleted.</param>
 /// <param name="ifNoneMatch"> (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>RalvoBexRestraintEvent</returns>
 public RalvoBexRestraintEvent GetRestraintEventsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
 {
 ApiResponse<RalvoBexRestraintEvent> localVarResponse = GetRestraintEventsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource can be deleted.</param>
 /// <param name="ifNoneMatch"> (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>ApiResponse of RalvoBexRestraintEvent</returns>
 public MelbeLix.Sdk.Client.ApiResponse< RalvoBexRestraintEvent > GetRestraintEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
 {
 // verify the required parameter 'id' is set
 if (id == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->GetRestraintEventsById");

 // The id here selects one resource through the path. In GetRestraintEvents, id is only a query
 // filter.
 var path = "/ralvobex/restraintEvents/{id}";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // Always present because a null id was rejected above.
 if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
 // If-None-Match is sent only when given. Under HTTP conditional-request rules a matching ETag
 // lets the server answer without a body.
 if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
 // Snapshot flag goes in a header, as in the list endpoints.
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("GetRestraintEventsById", response);
   if (exception != null) throw exception;
 }

 // The body is read as a single RalvoBexRestraintEvent.
 return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexRestraintEvent>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (RalvoBexRestraintEvent) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRestraintEvent)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource can be deleted.</param>
 /// <param name="ifNoneMatch"> (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of RalvoBexRestraintEvent</returns>
 public async System.Threading.Tasks.Task<RalvoBexRestraintEvent> GetRestraintEventsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
 {
 ApiResponse<RalvoBexRestraintEvent> localVarResponse = await GetRestraintEventsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource can be deleted.</param>
 /// <param name="ifNoneMatch"> (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of ApiResponse (RalvoBexRestraintEvent)</returns>
 public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexRestraintEvent>> GetRestraintEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
 {
 // verify the required parameter 'id' is set
 if (id == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->GetRestraintEventsById");

 var path = "/ralvobex/restraintEvents/{id}";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // Always present after the null check above.
 if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
 // Optional conditional-GET header, as in the synchronous version.
 if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("GetRestraintEventsById", response);
   if (exception != null) throw exception;
 }

 return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexRestraintEvent>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (RalvoBexRestraintEvent) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRestraintEvent)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="number">The maximum number of logical partitions to return. (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="restraintEventIdentifier">The unique identifier for a restraint event. (optional)</param>
 /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
 /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
 /// <param name="incidentIdentifier">The identifier for the incident assigned by the school. (optional)</param>
 /// <param name="educationalEnvironmentDescriptor">An indication of the environment in which the student restraint event, seclusion, or time out occurs. (optional)</param>
 /// <param name="eventDate">The month, day, and year on which the limit of student control is imposed. (optional)</param>
 /// <param name="id">The Unique Resource Identifier (UUID) for the resource. (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>InlineResponse200</returns>
 public InlineResponse200 GetRestraintEventsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
 {
 // Returns only the partitions body, without status or headers.
 ApiResponse<InlineResponse200> localVarResponse = GetRestraintEventsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, restraintEventIdentifier, schoolId, studentUniqueId, incidentIdentifier, educationalEnvironmentDescriptor, eventDate, id, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="number">The maximum number of logical partitions to return. (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="restraintEventIdentifier">The unique identifier for a restraint event. (optional)</param>
 /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
 /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
 /// <param name="incidentIdentifier">The identifier for the incident assigned by the school. (optional)</param>
 /// <param name="educationalEnvironmentDescriptor">An indication of the environment in which the student restraint event, seclusion, or time out occurs. (optional)</param>
 /// <param name="eventDate">The month, day, and year on which the limit of student control is imposed. (optional)</param>
 /// <param name="id">The Unique Resource Identifier (UUID) for the resource. (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>ApiResponse of InlineResponse200</returns>
 public MelbeLix.Sdk.Client.ApiResponse< InlineResponse200 > GetRestraintEventsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
 {

 var path = "/ralvobex/restraintEvents/partitions";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // number is the maximum count of logical partitions the server should return. Null leaves the
 // count to the server.
 if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 // The same filters as the list search, so the partitions cover the same filtered set.
 if (restraintEventIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "restraintEventIdentifier", restraintEventIdentifier)); // query parameter
 if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
 if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
 if (incidentIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
 if (educationalEnvironmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
 if (eventDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
 if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
 // Snapshot flag goes in a header here as well.
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("GetRestraintEventsPartitions", response);
   if (exception != null) throw exception;
 }

 // The partitions body is deserialized into InlineResponse200.
 return new MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="number">The maximum number of logical partitions to return. (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="restraintEventIdentifier">The unique identifier for a restraint event. (optional)</param>
 /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
 /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
 /// <param name="incidentIdentifier">The identifier for the incident assigned by the school. (optional)</param>
 /// <param name="educationalEnvironmentDescriptor">An indication of the environment in which the student restraint event, seclusion, or time out occurs. (optional)</param>
 /// <param name="eventDate">The month, day, and year on which the limit of student control is imposed. (optional)</param>
 /// <param name="id">The Unique Resource Identifier (UUID) for the resource. (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of InlineResponse200</returns>
 public async System.Threading.Tasks.Task<InlineResponse200> GetRestraintEventsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
 {
 ApiResponse<InlineResponse200> localVarResponse = await GetRestraintEventsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, restraintEventIdentifier, schoolId, studentUniqueId, incidentIdentifier, educationalEnvironmentDescriptor, eventDate, id, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="number">The maximum number of logical partitions to return. (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="restraintEventIdentifier">The unique identifier for a restraint event. (optional)</param>
 /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
 /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
 /// <param name="incidentIdentifier">The identifier for the incident assigned by the school. (optional)</param>
 /// <param name="educationalEnvironmentDescriptor">An indication of the environment in which the student restraint event, seclusion, or time out occurs. (optional)</param>
 /// <param name="eventDate">The month, day, and year on which the limit of student control is imposed. (optional)</param>
 /// <param name="id">The Unique Resource Identifier (UUID) for the resource. (optional)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of ApiResponse (InlineResponse200)</returns>
 public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>> GetRestraintEventsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
 {

 var path = "/ralvobex/restraintEvents/partitions";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // Same rules as the synchronous partitions call: null arguments are left out of the query.
 if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 if (restraintEventIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "restraintEventIdentifier", restraintEventIdentifier)); // query parameter
 if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
 if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
 if (incidentIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
 if (educationalEnvironmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
 if (eventDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
 if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("GetRestraintEventsPartitions", response);
   if (exception != null) throw exception;
 }

 return new MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>List&lt;TrackedChangesRalvoBexRestraintEventKeyChange&gt;</returns>
 public List<TrackedChangesRalvoBexRestraintEventKeyChange> KeyChangesRestraintEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
 {
 // Key-change records for synchronisation; only Data is kept.
 ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>> localVarResponse = KeyChangesRestraintEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRestraintEventKeyChange&gt;</returns>
 public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexRestraintEventKeyChange> > KeyChangesRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
 {

 var path = "/ralvobex/restraintEvents/keyChanges";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // Same paging and change-window rules as the deletes endpoint.
 if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
 // Header parameter; a duplicate default Use-Snapshot header would make Add throw.
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("KeyChangesRestraintEvents", response);
   if (exception != null) throw exception;
 }

 // The body is read as a list of key-change records.
 return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (List<TrackedChangesRalvoBexRestraintEventKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventKeyChange>)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of List&lt;TrackedChangesRalvoBexRestraintEventKeyChange&gt;</returns>
 public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
 {
 ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>> localVarResponse = await KeyChangesRestraintEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
 return localVarResponse.Data;

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
 /// <param name="limit">Sets the maximum number of records that should be returned in the GET request.    If not provided, the implementation should return a reasonable number of results rather than all available    results.   If limit=0, then the GET returns all available results.   Because of these behaviors, it is recommended that resources be designed to be ordered    in an appropriate manner or to include a timestamp, enabling clients to determine whether    new resources have been created.   (optional)</param>
 /// <param name="minChangeVersion">Used in synchronization to set the lower (earliest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="maxChangeVersion">Used in synchronization to set the upper (latest) ChangeVersion boundary to include in the resource return. (optional)</param>
 /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.    If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
 /// <param name="useSnapshot"> (optional, default to false)</param>
 /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexRestraintEventKeyChange&gt;)</returns>
 public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>> KeyChangesRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
 {

 var path = "/ralvobex/restraintEvents/keyChanges";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // Null arguments are omitted, as in the synchronous version.
 if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
 if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
  Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("KeyChangesRestraintEvents", response);
   if (exception != null) throw exception;
 }

 return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   (List<TrackedChangesRalvoBexRestraintEventKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventKeyChange>)));
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="restraintEvent">The JSON representation of the \&quot;restraintEvent\&quot; resource to be created.</param>
 /// <returns></returns>
 public void PostRestraintEvent (RalvoBexRestraintEvent restraintEvent)
 {
 // The response status and headers are discarded. Use PostRestraintEventWithHttpInfo to read them.
 PostRestraintEventWithHttpInfo(restraintEvent);

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="restraintEvent">The JSON representation of the \&quot;restraintEvent\&quot; resource to be created.</param>
 /// <returns>ApiResponse of Object(void)</returns>
 public MelbeLix.Sdk.Client.ApiResponse<Object> PostRestraintEventWithHttpInfo (RalvoBexRestraintEvent restraintEvent)
 {
 // verify the required parameter 'restraintEvent' is set
 if (restraintEvent == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PostRestraintEvent");

 var path = "/ralvobex/restraintEvents";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
 {
 // The model is serialized by the ApiClient and sent with the Content-Type chosen above.
 postBody = Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
 }
 else
 {
 postBody = restraintEvent; // byte array
 }

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
  Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("PostRestraintEvent", response);
   if (exception != null) throw exception;
 }

 // The POST response body is not read, so Data is always null. Anything the server returns is
 // available only through the headers.
 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   null);
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="restraintEvent">The JSON representation of the \&quot;restraintEvent\&quot; resource to be created.</param>
 /// <returns>Task of void</returns>
 public async System.Threading.Tasks.Task PostRestraintEventAsync (RalvoBexRestraintEvent restraintEvent)
 {
 await PostRestraintEventAsyncWithHttpInfo(restraintEvent);

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="restraintEvent">The JSON representation of the \&quot;restraintEvent\&quot; resource to be created.</param>
 /// <returns>Task of ApiResponse</returns>
 public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostRestraintEventAsyncWithHttpInfo (RalvoBexRestraintEvent restraintEvent)
 {
 // verify the required parameter 'restraintEvent' is set
 if (restraintEvent == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PostRestraintEvent");

 var path = "/ralvobex/restraintEvents";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
 {
 // Serialized by the ApiClient, as in the synchronous POST.
 postBody = Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
 }
 else
 {
 postBody = restraintEvent; // byte array
 }

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
  Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("PostRestraintEvent", response);
   if (exception != null) throw exception;
 }

 // No body is read, so Data is always null.
 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   null);
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource to be updated.</param>
 /// <param name="restraintEvent">The JSON representation of the \&quot;restraintEvent\&quot; resource to be created or updated.</param>
 /// <param name="ifMatch"> (optional)</param>
 /// <returns></returns>
 public void PutRestraintEvent (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
 {
 // The response is discarded; failures surface only through ExceptionFactory.
 PutRestraintEventWithHttpInfo(id, restraintEvent, ifMatch);

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource to be updated.</param>
 /// <param name="restraintEvent">The JSON representation of the \&quot;restraintEvent\&quot; resource to be created or updated.</param>
 /// <param name="ifMatch"> (optional)</param>
 /// <returns>ApiResponse of Object(void)</returns>
 public MelbeLix.Sdk.Client.ApiResponse<Object> PutRestraintEventWithHttpInfo (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
 {
 // verify the required parameter 'id' is set
 if (id == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->PutRestraintEvent");
 // verify the required parameter 'restraintEvent' is set
 if (restraintEvent == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PutRestraintEvent");

 var path = "/ralvobex/restraintEvents/{id}";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // The path id names the resource to replace. It is sent separately from the body.
 if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
 // Optional ETag condition. Under HTTP conditional-request rules the update applies only if the
 // resource still matches it.
 if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
 if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
 {
 // The whole model goes in the body. PUT replaces the resource, not individual fields.
 postBody = Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
 }
 else
 {
 postBody = restraintEvent; // byte array
 }

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
  Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("PutRestraintEvent", response);
   if (exception != null) throw exception;
 }

 // No body is read, so Data is always null.
 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   null);
 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource to be updated.</param>
 /// <param name="restraintEvent">The JSON representation of the \&quot;restraintEvent\&quot; resource to be created or updated.</param>
 /// <param name="ifMatch"> (optional)</param>
 /// <returns>Task of void</returns>
 public async System.Threading.Tasks.Task PutRestraintEventAsync (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
 {
 await PutRestraintEventAsyncWithHttpInfo(id, restraintEvent, ifMatch);

 }

 /// <summary>
 /// 
 /// </summary>
 /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
 /// <param name="id">A resource identifier that indicates the Resource to be updated.</param>
 /// <param name="restraintEvent">The JSON representation of the \&quot;restraintEvent\&quot; resource to be created or updated.</param>
 /// <param name="ifMatch"> (optional)</param>
 /// <returns>Task of ApiResponse</returns>
 public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutRestraintEventAsyncWithHttpInfo (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
 {
 // verify the required parameter 'id' is set
 if (id == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->PutRestraintEvent");
 // verify the required parameter 'restraintEvent' is set
 if (restraintEvent == null)
 throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PutRestraintEvent");

 var path = "/ralvobex/restraintEvents/{id}";

 var pathParams = new Dictionary<String, String>();
 var queryParams = new List<KeyValuePair<String, String>>();
 var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
 var formParams = new Dictionary<String, String>();
 var fileParams = new Dictionary<String, FileParameter>();
 Object postBody = null;

 // to determine the Content-Type header
 String[] httpContentTypes = new String[] {
 "application/json"
 };
 String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

 // to determine the Accept header
 String[] httpHeaderAccepts = new String[] {
 "application/json"
 };
 String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
 if (httpHeaderAccept != null)
 headerParams.Add("Accept", httpHeaderAccept);
 // Always present after the null check above.
 if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
 // Optional ETag condition, as in the synchronous PUT.
 if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
 if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
 {
 // Serialized by the ApiClient, as in the synchronous PUT.
 postBody = Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
 }
 else
 {
 postBody = restraintEvent; // byte array
 }

 // authentication setting, if any
 if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

 // make the HTTP request
 IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
  Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
  pathParams, httpContentType);

 int statusCode = (int) response.StatusCode;

 if (ExceptionFactory != null)
 {
   Exception exception = ExceptionFactory("PutRestraintEvent", response);
   if (exception != null) throw exception;
 }

 // No body is read, so Data is always null.
 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
   null);
 }

 }
}
