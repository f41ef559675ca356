using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using RestSharp;

namespace MelbeLix.Sdk.Api.Descriptors {
public class CourseIdentificationSystemDescriptorsApi: ICourseIdentificationSystemDescriptorsApi, IApiAccessor
{
/// <summary>
/// Sets the base path of the API client.
/// </summary>
/// <value>The base path</value>
[Obsolete("SetBasePath is deprecated, please do 'Configuraiton.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
public void SetBasePath(String basePath)
{
            // do nothing
        }

/// <summary>
/// Gets the base path of the API client.
/// </summary>
/// <value>The base path</value>
public String GetBasePath()
{
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

/// <summary>
/// Gets or sets the configuration object
/// </summary>
/// <value>An instance of the Configuration</value>
public Configuration Configuration {get; set;}

/// <summary>
/// Gets or sets the ExceptionFactory
/// </summary>
private ExceptionFactory _exceptionFactory = (name, response) => null;

/// <summary>
/// Gets or sets an instance of the IApiFactory interface and
/// and pipes it into the ExceptionFactory delegate.
/// </summary>
/// <value>An instance of the IApiFactory interface</value>
public ExceptionFactory ExceptionFactory
{
            get
            {
                // This check runs on every read of ExceptionFactory, and every request reads it
                // only after the response arrives. A combined delegate therefore makes each call
                // throw InvalidOperationException after the server has already handled the
                // request; a DELETE or PUT will have taken effect by then.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory; 
            }
            // Null is accepted here. With a null factory, every operation skips its error check
            // and returns an ApiResponse for any status code, including failures.
            set { _exceptionFactory = value; }
        }

/// <summary>
/// Initializes a new instance of the <see cref="CourseIdentificationSystemDescriptorsApi"/> class
/// using Configuration object
/// </summary>
/// <param name="basePath">The base path.</param>
/// <returns></returns>
public CourseIdentificationSystemDescriptorsApi(String basePath)
{
            // Each instance built from a base path gets its own Configuration, so its default
            // headers and access token are not shared with Configuration.Default.
            this.Configuration = new Configuration {BasePath = basePath};

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

/// <summary>
/// Initializes a new instance of the <see cref="CourseIdentificationSystemDescriptorsApi"/> class
/// </summary>
/// <returns></returns>
public CourseIdentificationSystemDescriptorsApi(Configuration configuration = null)
{
            // A null argument binds this instance to the shared Configuration.Default. Headers,
            // token and client set through one such instance are then seen by every other instance
            // that uses the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default; 
            else
                this.Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

/// <summary>
/// Gets the default header.
/// </summary>
/// <returns>Dictionary of HTTP header</returns>
[Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
public IDictionary<String, String> DefaultHeader()
{
            // The wrapper is a read-only view of the live Configuration.DefaultHeader, not a copy.
            // Headers added later through Configuration still show up in it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

/// <summary>
/// Add default header.
/// </summary>
/// <param name="key">Header field name.</param>
/// <param name="value">Header field value.</param>
/// <returns></returns>
[Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
public void AddDefaultHeader(string key, string value)
{
            // This writes to the Configuration, so with the shared default it affects every
            // instance that uses Configuration.Default.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a courseIdentificationSystemDescriptor using the \&quot;id\&quot; value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteCourseIdentificationSystemDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseIdentificationSystemDescriptorsApi->DeleteCourseIdentificationSystemDescriptorById");

    
    // The {id} placeholder is filled from the "id" entry in pathParams; the two names must match
    // or the literal braces are sent.
    var path = "/ralvobex/courseIdentificationSystemDescriptors/{id}";
    var pathParams = new Dictionary<String, String>();
    var queryParams = new List<KeyValuePair<String, String>>();
    // Copying the defaults keeps the per-call headers below out of Configuration.DefaultHeader.
    // The copy is case-sensitive, and Dictionary.Add throws ArgumentException if a default header
    // already uses the exact name "Accept", "If-Match", "If-None-Match" or "Use-Snapshot".
    var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
    var formParams = new Dictionary<String, String>();
    var fileParams = new Dictionary<String, FileParameter>();
    Object postBody = null;


    // to determine the Content-Type header
    String[] contentTypes = new String[] {
        "application/json"
    };
    String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

    // to determine the Accept header
    String[] accepts = new String[] {
        "application/json"
    };
    var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
    if (accept != null)
        headerParams.Add("Accept", accept);


    // path parameters
    if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
    // If-Match makes the delete conditional on the ETag the caller last saw; when ifMatch is null,
    // the header is left out and the delete is unconditional.
    if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

    // authentication (oauth2) required
    // oauth required
    if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    {
        // The indexer, unlike Add, replaces any Authorization entry carried over from the default
        // headers, so a configured token always wins. With a null or empty token, no bearer header
        // is added, and any default Authorization value is sent unchanged.
        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    }
    // make the HTTP request
    IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
        Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
        pathParams, contentType);

    // RestSharp reports a request that got no HTTP response with status 0, so 0 here means a
    // transport failure rather than a server answer.
    int statusCode = (int) response.StatusCode;

    if (ExceptionFactory != null)
    {
        // The operation name lets the factory label the error; keep it equal to the public method
        // name so errors stay traceable.
        Exception exception = ExceptionFactory("DeleteCourseIdentificationSystemDescriptorById", response);
        if (exception != null) throw exception;
    }

    // ToDictionary throws ArgumentException when the response repeats a header name, so responses
    // with duplicate headers fail here even after a successful status.
    return new ApiResponse<Object>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
        null);
    }

    /// <summary>
    /// Deletes a courseIdentificationSystemDescriptor using the \&quot;id\&quot; value.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of void</returns>
    public async System.Threading.Tasks.Task DeleteCourseIdentificationSystemDescriptorByIdAsync (string id, string ifMatch = null)
    {
         // The response is discarded; only the exception path from the factory reports failure.
         await DeleteCourseIdentificationSystemDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
    }

    /// <summary>
    /// Deletes a courseIdentificationSystemDescriptor using the \&quot;id\&quot; value.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseIdentificationSystemDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
    {
        // verify the required parameter 'id' is set
        if (id == null)
            throw new ApiException(400, "Missing required parameter 'id' when calling CourseIdentificationSystemDescriptorsApi->DeleteCourseIdentificationSystemDescriptorById");

        
        // The async methods repeat the sync request building line for line; a change to one must
        // be copied to the other, or the two paths will send different requests.
        var path = "/ralvobex/courseIdentificationSystemDescriptors/{id}";
        var pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();
        Object postBody = null;


        // to determine the Content-Type header
        String[] contentTypes = new String[] {
            "application/json"
        };
        String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] {
            "application/json"
        };
        var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);


        // path parameters
        if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
        // Same conditional-delete rule as the sync path: a null ifMatch sends no If-Match header.
        if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

        // authentication (oauth2) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
            Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, contentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeleteCourseIdentificationSystemDescriptorById", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
    }

        /// <summary>
        /// Provides a list of Deletes legs for CourseIdentificationSystemDescriptor
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete> DeletesCourseIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only the body is returned, so the status code and the Total-Count header requested
             // by totalCount are lost; call the WithHttpInfo variant to read them.
             ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>> localVarResponse = DeletesCourseIdentificationSystemDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Provides a list of Deletes legs for CourseIdentificationSystemDescriptor
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete> > DeletesCourseIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
    
    var path = "/ralvobex/courseIdentificationSystemDescriptors/deletes";
    var pathParams = new Dictionary<String, String>();
    var queryParams = new List<KeyValuePair<String, String>>();
    var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
    var formParams = new Dictionary<String, String>();
    var fileParams = new Dictionary<String, FileParameter>();
    Object postBody = null;


    // to determine the Content-Type header
    String[] contentTypes = new String[] {
        "application/json"
    };
    String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

    // to determine the Accept header
    String[] accepts = new String[] {
        "application/json"
    };
    var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
    if (accept != null)
        headerParams.Add("Accept", accept);

    // Null parameters are left out of the query entirely, while zero is still sent, so offset 0
    // and an omitted offset are different requests to the server.
    if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
    if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
    // minChangeVersion and maxChangeVersion are passed through unchecked; the client does not
    // enforce min <= max.
    if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
    if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
    if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
    // Use-Snapshot travels as a header, not a query value. It only has meaning if a
    // Snapshot-Identifier header is also present, which can only come from the default headers.
    if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

    // authentication (oauth2) required
    // oauth required
    if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    {
        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    }
    // make the HTTP request
    IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
        Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
        pathParams, contentType);

    int statusCode = (int) response.StatusCode;

    if (ExceptionFactory != null)
    {
        Exception exception = ExceptionFactory("DeletesCourseIdentificationSystemDescriptors", response);
        if (exception != null) throw exception;
    }

    // The cast assumes Deserialize returned the requested type or null; an empty body gives null
    // Data, not an empty list.
    return new ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
        (List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>)));
        
    }

    /// <summary>
    /// Provides a list of Deletes legs for CourseIdentificationSystemDescriptor
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete&gt;</returns>
    public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>> DeletesCourseIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
    {
         // As in the sync wrapper, headers and status are dropped here.
         ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>> localVarResponse = await DeletesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
         return localVarResponse.Data;

    }

    /// <summary>
    /// Provides a list of Deletes legs for CourseIdentificationSystemDescriptor
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete&gt;)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>>> DeletesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
    {
        
        var path = "/ralvobex/courseIdentificationSystemDescriptors/deletes";
        var pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();
        Object postBody = null;


        // to determine the Content-Type header
        String[] contentTypes = new String[] {
            "application/json"
        };
        String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] {
            "application/json"
        };
        var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

        if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
        if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
        if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
        if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
        if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

        // authentication (oauth2) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, contentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeletesCourseIdentificationSystemDescriptors", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>)));
        
    }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
        /// <param name="pageToken">Continuation token to get next page of snapshot. (optional)</param>
        /// <param name="pageSize">Supports pagination, any request with this page size and other parameters as same as previous request, will return data from the same created snapshot. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="codeValue">The value of the code associated with the descriptor. (optional)</param>
        /// <param name="description">The description for the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The first date on which the descriptor has relevance. (optional)</param>
        /// <param name="effectiveEndDate">The last date on which the descriptor has relevance. (optional)</param>
        /// <param name="id">The unique identifier for the courseIdentificationSystemDescriptor. (optional)</param>
        /// <param name="_namespace">UniqueId is a unique alphanumeric code assigned to a descriptor.  We recommend a URL based UniqueId to allow assurance that the descriptor is new and meaningful value is held in common with descriptors of the same type published by other partners. In case you can’t provide an URL based UniqueId, use an URN. (optional)</param>
        /// <param name="shortDescription">The short description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;</returns>
        public List<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Data alone is returned; paging state such as Total-Count needs the WithHttpInfo
             // variant.
             ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>> localVarResponse = GetCourseIdentificationSystemDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
        /// <param name="pageToken">Continuation token to get next page of snapshot. (optional)</param>
        /// <param name="pageSize">Supports pagination, any request with this page size and other parameters as same as previous request, will return data from the same created snapshot. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="codeValue">The value of the code associated with the descriptor. (optional)</param>
        /// <param name="description">The description for the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The first date on which the descriptor has relevance. (optional)</param>
        /// <param name="effectiveEndDate">The last date on which the descriptor has relevance. (optional)</param>
        /// <param name="id">The unique identifier for the courseIdentificationSystemDescriptor. (optional)</param>
        /// <param name="_namespace">UniqueId is a unique alphanumeric code assigned to a descriptor.  We recommend a URL based UniqueId to allow assurance that the descriptor is new and meaningful value is held in common with descriptors of the same type published by other partners. In case you can’t provide an URL based UniqueId, use an URN. (optional)</param>
        /// <param name="shortDescription">The short description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexCourseIdentificationSystemDescriptor> > GetCourseIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
    
    var path = "/ralvobex/courseIdentificationSystemDescriptors";
    var pathParams = new Dictionary<String, String>();
    var queryParams = new List<KeyValuePair<String, String>>();
    var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
    var formParams = new Dictionary<String, String>();
    var fileParams = new Dictionary<String, FileParameter>();
    Object postBody = null;


    // to determine the Content-Type header
    String[] contentTypes = new String[] {
        "application/json"
    };
    String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

    // to determine the Accept header
    String[] accepts = new String[] {
        "application/json"
    };
    var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
    if (accept != null)
        headerParams.Add("Accept", accept);

    if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
    if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
    // pageToken and pageSize are sent alongside offset and limit without any check that the two
    // paging styles are not mixed.
    if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
    if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
    if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
    if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
    if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
    if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
    if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
    // Dates are turned into query text by ParameterToKeyValuePairs, so the date format sent is
    // decided there, not here.
    if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
    if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
    if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
    // The query key is "namespace" while the C# parameter is _namespace, because namespace is a
    // reserved word in C#. Renaming the parameter must not change this key.
    if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
    if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
    if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

    // authentication (oauth2) required
    // oauth required
    if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    {
        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    }
    // make the HTTP request
    IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
        Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
        pathParams, contentType);

    int statusCode = (int) response.StatusCode;

    if (ExceptionFactory != null)
    {
        Exception exception = ExceptionFactory("GetCourseIdentificationSystemDescriptors", response);
        if (exception != null) throw exception;
    }

    // A null body deserializes to null Data rather than an empty list.
    return new ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
        (List<RalvoBexCourseIdentificationSystemDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseIdentificationSystemDescriptor>)));
        
    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
    /// <param name="pageToken">Continuation token to get next page of snapshot. (optional)</param>
    /// <param name="pageSize">Supports pagination, any request with this page size and other parameters as same as previous request, will return data from the same created snapshot. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
    /// <param name="codeValue">The value of the code associated with the descriptor. (optional)</param>
    /// <param name="description">The description for the descriptor. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the descriptor has relevance. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the descriptor has relevance. (optional)</param>
    /// <param name="id">The unique identifier for the courseIdentificationSystemDescriptor. (optional)</param>
    /// <param name="_namespace">UniqueId is a unique alphanumeric code assigned to a descriptor.  We recommend a URL based UniqueId to allow assurance that the descriptor is new and meaningful value is held in common with descriptors of the same type published by other partners. In case you can’t provide an URL based UniqueId, use an URN. (optional)</param>
    /// <param name="shortDescription">The short description for the descriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;</returns>
    public async System.Threading.Tasks.Task<List<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
    {
         // Async wrapper; same loss of status and headers as the sync version.
         ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>> localVarResponse = await GetCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
         return localVarResponse.Data;

    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
    /// <param name="pageToken">Continuation token to get next page of snapshot. (optional)</param>
    /// <param name="pageSize">Supports pagination, any request with this page size and other parameters as same as previous request, will return data from the same created snapshot. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
    /// <param name="codeValue">The value of the code associated with the descriptor. (optional)</param>
    /// <param name="description">The description for the descriptor. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the descriptor has relevance. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the descriptor has relevance. (optional)</param>
    /// <param name="id">The unique identifier for the courseIdentificationSystemDescriptor. (optional)</param>
    /// <param name="_namespace">UniqueId is a unique alphanumeric code assigned to a descriptor.  We recommend a URL based UniqueId to allow assurance that the descriptor is new and meaningful value is held in common with descriptors of the same type published by other partners. In case you can’t provide an URL based UniqueId, use an URN. (optional)</param>
    /// <param name="shortDescription">The short description for the descriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>>> GetCourseIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
    {
        
        var path = "/ralvobex/courseIdentificationSystemDescriptors";
        var pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();
        Object postBody = null;


        // to determine the Content-Type header
        String[] contentTypes = new String[] {
            "application/json"
        };
        String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] {
            "application/json"
        };
        var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

        if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
        if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
        if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
        if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
        if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
        if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
        if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
        if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
        if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
        if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
        if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
        // Same reserved-word mapping: the parameter _namespace is sent under the key "namespace".
        if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
        if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
        if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

        // authentication (oauth2) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, contentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetCourseIdentificationSystemDescriptors", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<RalvoBexCourseIdentificationSystemDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseIdentificationSystemDescriptor>)));
        
    }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>RalvoBexCourseIdentificationSystemDescriptor</returns>
        public RalvoBexCourseIdentificationSystemDescriptor GetCourseIdentificationSystemDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // When ifNoneMatch matches, the server may answer without a body, and what the caller
             // sees then depends on the ExceptionFactory.
             ApiResponse<RalvoBexCourseIdentificationSystemDescriptor> localVarResponse = GetCourseIdentificationSystemDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCourseIdentificationSystemDescriptor</returns>
        public ApiResponse< RalvoBexCourseIdentificationSystemDescriptor > GetCourseIdentificationSystemDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseIdentificationSystemDescriptorsApi->GetCourseIdentificationSystemDescriptorsById");

    
    var path = "/ralvobex/courseIdentificationSystemDescriptors/{id}";
    var pathParams = new Dictionary<String, String>();
    var queryParams = new List<KeyValuePair<String, String>>();
    var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
    var formParams = new Dictionary<String, String>();
    var fileParams = new Dictionary<String, FileParameter>();
    Object postBody = null;


    // to determine the Content-Type header
    String[] contentTypes = new String[] {
        "application/json"
    };
    String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

    // to determine the Accept header
    String[] accepts = new String[] {
        "application/json"
    };
    var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
    if (accept != null)
        headerParams.Add("Accept", accept);


    // path parameters
    if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
    // If-None-Match lets the server skip sending an unchanged resource; when it is null, the full
    // resource is always requested.
    if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
    // Use-Snapshot is added with Add, so a default header of the same name makes this line throw.
    if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

    // authentication (oauth2) required
    // oauth required
    if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    {
        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    }
    // make the HTTP request
    IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
        Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
        pathParams, contentType);

    int statusCode = (int) response.StatusCode;

    if (ExceptionFactory != null)
    {
        Exception exception = ExceptionFactory("GetCourseIdentificationSystemDescriptorsById", response);
        if (exception != null) throw exception;
    }

    // With no body, for example on a not-modified answer that the factory lets through, Data is
    // null.
    return new ApiResponse<RalvoBexCourseIdentificationSystemDescriptor>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
        (RalvoBexCourseIdentificationSystemDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseIdentificationSystemDescriptor)));
        
    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of RalvoBexCourseIdentificationSystemDescriptor</returns>
    public async System.Threading.Tasks.Task<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
    {
         ApiResponse<RalvoBexCourseIdentificationSystemDescriptor> localVarResponse = await GetCourseIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
         return localVarResponse.Data;

    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexCourseIdentificationSystemDescriptor)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
    {
        // verify the required parameter 'id' is set
        if (id == null)
            throw new ApiException(400, "Missing required parameter 'id' when calling CourseIdentificationSystemDescriptorsApi->GetCourseIdentificationSystemDescriptorsById");

        
        var path = "/ralvobex/courseIdentificationSystemDescriptors/{id}";
        var pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();
        Object postBody = null;


        // to determine the Content-Type header
        String[] contentTypes = new String[] {
            "application/json"
        };
        String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] {
            "application/json"
        };
        var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);


        // path parameters
        if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
        // Same conditional-read header as the sync path.
        if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
        if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

        // authentication (oauth2) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, contentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetCourseIdentificationSystemDescriptorsById", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<RalvoBexCourseIdentificationSystemDescriptor>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (RalvoBexCourseIdentificationSystemDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseIdentificationSystemDescriptor)));
        
    }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Specifies the number of partitions into which the resource data is to be divided.  Values must range between 4 and 64. The same value must always be specified except where certain successful responses are received from the request (see the description of the partitions endpoint resource in the RalvoBex API Reference material for further information). Values outside the valid range will result in a 400-level validation error.  Failure to comply with the required number of partitions throws a 304 Not Modified. When a request results in a &#39;Resource Guard Failure - please provide valid input&#39; error, it indicates the specified number of partitions has been changed. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
        /// <param name="codeValue">The value of the code associated with the descriptor. (optional)</param>
        /// <param name="description">The description for the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The first date on which the descriptor has relevance. (optional)</param>
        /// <param name="effectiveEndDate">The last date on which the descriptor has relevance. (optional)</param>
        /// <param name="id">The unique identifier for the courseIdentificationSystemDescriptor. (optional)</param>
        /// <param name="_namespace">UniqueId is a unique alphanumeric code assigned to a descriptor.  We recommend a URL based UniqueId to allow assurance that the descriptor is new and meaningful value is held in common with descriptors of the same type published by other partners. In case you can’t provide an URL based UniqueId, use an URN. (optional)</param>
        /// <param name="shortDescription">The short description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetCourseIdentificationSystemDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // The response is InlineResponse200, whose shape is defined in the models, not here.
             ApiResponse<InlineResponse200> localVarResponse = GetCourseIdentificationSystemDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Specifies the number of partitions into which the resource data is to be divided.  Values must range between 4 and 64. The same value must always be specified except where certain successful responses are received from the request (see the description of the partitions endpoint resource in the RalvoBex API Reference material for further information). Values outside the valid range will result in a 400-level validation error.  Failure to comply with the required number of partitions throws a 304 Not Modified. When a request results in a &#39;Resource Guard Failure - please provide valid input&#39; error, it indicates the specified number of partitions has been changed. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
        /// <param name="codeValue">The value of the code associated with the descriptor. (optional)</param>
        /// <param name="description">The description for the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The first date on which the descriptor has relevance. (optional)</param>
        /// <param name="effectiveEndDate">The last date on which the descriptor has relevance. (optional)</param>
        /// <param name="id">The unique identifier for the courseIdentificationSystemDescriptor. (optional)</param>
        /// <param name="_namespace">UniqueId is a unique alphanumeric code assigned to a descriptor.  We recommend a URL based UniqueId to allow assurance that the descriptor is new and meaningful value is held in common with descriptors of the same type published by other partners. In case you can’t provide an URL based UniqueId, use an URN. (optional)</param>
        /// <param name="shortDescription">The short description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< InlineResponse200 > GetCourseIdentificationSystemDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
    
    var path = "/ralvobex/courseIdentificationSystemDescriptors/partitions";
    var pathParams = new Dictionary<String, String>();
    var queryParams = new List<KeyValuePair<String, String>>();
    var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
    var formParams = new Dictionary<String, String>();
    var fileParams = new Dictionary<String, FileParameter>();
    Object postBody = null;


    // to determine the Content-Type header
    String[] contentTypes = new String[] {
        "application/json"
    };
    String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

    // to determine the Accept header
    String[] accepts = new String[] {
        "application/json"
    };
    var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
    if (accept != null)
        headerParams.Add("Accept", accept);

    // number is documented as 4 to 64, and the same value has to be reused across calls. The
    // client does not check either rule; out-of-range values are left for the server to reject.
    if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
    if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
    if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
    if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
    if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
    if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
    if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
    if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
    if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
    if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
    if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

    // authentication (oauth2) required
    // oauth required
    if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    {
        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    }
    // make the HTTP request
    IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
        Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
        pathParams, contentType);

    int statusCode = (int) response.StatusCode;

    if (ExceptionFactory != null)
    {
        Exception exception = ExceptionFactory("GetCourseIdentificationSystemDescriptorsPartitions", response);
        if (exception != null) throw exception;
    }

    return new ApiResponse<InlineResponse200>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
        (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        
    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">Specifies the number of partitions into which the resource data is to be divided.  Values must range between 4 and 64. The same value must always be specified except where certain successful responses are received from the request (see the description of the partitions endpoint resource in the RalvoBex API Reference material for further information). Values outside the valid range will result in a 400-level validation error.  Failure to comply with the required number of partitions throws a 304 Not Modified. When a request results in a &#39;Resource Guard Failure - please provide valid input&#39; error, it indicates the specified number of partitions has been changed. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
    /// <param name="codeValue">The value of the code associated with the descriptor. (optional)</param>
    /// <param name="description">The description for the descriptor. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the descriptor has relevance. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the descriptor has relevance. (optional)</param>
    /// <param name="id">The unique identifier for the courseIdentificationSystemDescriptor. (optional)</param>
    /// <param name="_namespace">UniqueId is a unique alphanumeric code assigned to a descriptor.  We recommend a URL based UniqueId to allow assurance that the descriptor is new and meaningful value is held in common with descriptors of the same type published by other partners. In case you can’t provide an URL based UniqueId, use an URN. (optional)</param>
    /// <param name="shortDescription">The short description for the descriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of InlineResponse200</returns>
    public async System.Threading.Tasks.Task<InlineResponse200> GetCourseIdentificationSystemDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
    {
         ApiResponse<InlineResponse200> localVarResponse = await GetCourseIdentificationSystemDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
         return localVarResponse.Data;

    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">Specifies the number of partitions into which the resource data is to be divided.  Values must range between 4 and 64. The same value must always be specified except where certain successful responses are received from the request (see the description of the partitions endpoint resource in the RalvoBex API Reference material for further information). Values outside the valid range will result in a 400-level validation error.  Failure to comply with the required number of partitions throws a 304 Not Modified. When a request results in a &#39;Resource Guard Failure - please provide valid input&#39; error, it indicates the specified number of partitions has been changed. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
    /// <param name="codeValue">The value of the code associated with the descriptor. (optional)</param>
    /// <param name="description">The description for the descriptor. (optional)</param>
    /// <param name="effectiveBeginDate">The first date on which the descriptor has relevance. (optional)</param>
    /// <param name="effectiveEndDate">The last date on which the descriptor has relevance. (optional)</param>
    /// <param name="id">The unique identifier for the courseIdentificationSystemDescriptor. (optional)</param>
    /// <param name="_namespace">UniqueId is a unique alphanumeric code assigned to a descriptor.  We recommend a URL based UniqueId to allow assurance that the descriptor is new and meaningful value is held in common with descriptors of the same type published by other partners. In case you can’t provide an URL based UniqueId, use an URN. (optional)</param>
    /// <param name="shortDescription">The short description for the descriptor. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of ApiResponse (InlineResponse200)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetCourseIdentificationSystemDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
    {
        
        var path = "/ralvobex/courseIdentificationSystemDescriptors/partitions";
        var pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();
        Object postBody = null;


        // to determine the Content-Type header
        String[] contentTypes = new String[] {
            "application/json"
        };
        String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] {
            "application/json"
        };
        var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

        // Same unchecked partition count as the sync path.
        if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
        if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
        if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
        if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
        if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
        if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
        if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
        if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
        if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
        if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

        // authentication (oauth2) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, contentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetCourseIdentificationSystemDescriptorsPartitions", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<InlineResponse200>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        
    }

        /// <summary>
        /// Provides a list of Key Changes legs for CourseIdentificationSystemDescriptor
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange> KeyChangesCourseIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Data only; the caller loses Total-Count and status.
             ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>> localVarResponse = KeyChangesCourseIdentificationSystemDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Provides a list of Key Changes legs for CourseIdentificationSystemDescriptor
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange> > KeyChangesCourseIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
    
    // keyChanges shares the query parameters of deletes, so a change to one sync endpoint usually
    // belongs in both.
    var path = "/ralvobex/courseIdentificationSystemDescriptors/keyChanges";
    var pathParams = new Dictionary<String, String>();
    var queryParams = new List<KeyValuePair<String, String>>();
    var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
    var formParams = new Dictionary<String, String>();
    var fileParams = new Dictionary<String, FileParameter>();
    Object postBody = null;


    // to determine the Content-Type header
    String[] contentTypes = new String[] {
        "application/json"
    };
    String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

    // to determine the Accept header
    String[] accepts = new String[] {
        "application/json"
    };
    var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
    if (accept != null)
        headerParams.Add("Accept", accept);

    if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
    if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
    if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
    if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
    if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
    if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

    // authentication (oauth2) required
    // oauth required
    if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    {
        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    }
    // make the HTTP request
    IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
        Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
        pathParams, contentType);

    int statusCode = (int) response.StatusCode;

    if (ExceptionFactory != null)
    {
        Exception exception = ExceptionFactory("KeyChangesCourseIdentificationSystemDescriptors", response);
        if (exception != null) throw exception;
    }

    // A null body gives null Data rather than an empty list.
    return new ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
        (List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>)));
        
    }

    /// <summary>
    /// Provides a list of Key Changes legs for CourseIdentificationSystemDescriptor
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange&gt;</returns>
    public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>> KeyChangesCourseIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
    {
         ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>> localVarResponse = await KeyChangesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
         return localVarResponse.Data;

    }

    /// <summary>
    /// Provides a list of Key Changes legs for CourseIdentificationSystemDescriptor
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Sets the maximum number of results that must be returned. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sentry value to begin returning items. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sentry value to stop returning items. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
    /// <param name="useSnapshot">Indicates that the request should use a previously created data snapshot. Only valid if the Snapshot-Identifier header is present and the snapshot value is valid. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange&gt;)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>>> KeyChangesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
    {
        
        var path = "/ralvobex/courseIdentificationSystemDescriptors/keyChanges";
        var pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();
        Object postBody = null;


        // to determine the Content-Type header
        String[] contentTypes = new String[] {
            "application/json"
        };
        String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] {
            "application/json"
        };
        var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

        if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
        if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
        if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
        if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
        if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

        // authentication (oauth2) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, contentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("KeyChangesCourseIdentificationSystemDescriptors", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>)));
        
    }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseIdentificationSystemDescriptor">The JSON representation of the &quot;courseIdentificationSystemDescriptor&quot; resource to be created.</param>
        /// <returns>Object(void)</returns>
        public ApiResponse<Object> PostCourseIdentificationSystemDescriptorWithHttpInfo (RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor)
        {
            // verify the required parameter 'courseIdentificationSystemDescriptor' is set
            if (courseIdentificationSystemDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'courseIdentificationSystemDescriptor' when calling CourseIdentificationSystemDescriptorsApi->PostCourseIdentificationSystemDescriptor");

    
    var path = "/ralvobex/courseIdentificationSystemDescriptors";
    var pathParams = new Dictionary<String, String>();
    var queryParams = new List<KeyValuePair<String, String>>();
    var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
    var formParams = new Dictionary<String, String>();
    var fileParams = new Dictionary<String, FileParameter>();
    Object postBody = null;


    // to determine the Content-Type header
    String[] contentTypes = new String[] {
        "application/json"
    };
    String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

    // to determine the Accept header
    String[] accepts = new String[] {
        "application/json"
    };
    var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
    if (accept != null)
        headerParams.Add("Accept", accept);

    // The body was already null-checked above, and a descriptor is never a byte array, so in
    // practice the model is always serialized to JSON here.
    if (courseIdentificationSystemDescriptor != null && courseIdentificationSystemDescriptor.GetType() != typeof(byte[]))
    {
        // Serialization happens before the token is read; a serializer exception aborts the call
        // before anything is sent.
        postBody = this.Configuration.ApiClient.Serialize(courseIdentificationSystemDescriptor); // http body (model) parameter
    }
    else
    {
        postBody = courseIdentificationSystemDescriptor; // byte array
    }

    // authentication (oauth2) required
    // oauth required
    if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    {
        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    }
    // make the HTTP request
    IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
        Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
        pathParams, contentType);

    int statusCode = (int) response.StatusCode;

    if (ExceptionFactory != null)
    {
        // A successful create returns no body, so only the status code and headers such as the
        // location of the new resource come back.
        Exception exception = ExceptionFactory("PostCourseIdentificationSystemDescriptor", response);
        if (exception != null) throw exception;
    }

    // Data is always null for POST, PUT and DELETE; the outcome is in the status code and headers.
    return new ApiResponse<Object>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
        null);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="courseIdentificationSystemDescriptor">The JSON representation of the &quot;courseIdentificationSystemDescriptor&quot; resource to be created.</param>
    /// <returns>Task of void</returns>
    public async System.Threading.Tasks.Task PostCourseIdentificationSystemDescriptorAsync (RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor)
    {
         // The ApiResponse is discarded, so the created resource's location header is not
         // available from this method.
         await PostCourseIdentificationSystemDescriptorAsyncWithHttpInfo(courseIdentificationSystemDescriptor);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="courseIdentificationSystemDescriptor">The JSON representation of the &quot;courseIdentificationSystemDescriptor&quot; resource to be created.</param>
    /// <returns>Task of ApiResponse</returns>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseIdentificationSystemDescriptorAsyncWithHttpInfo (RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor)
    {
        // verify the required parameter 'courseIdentificationSystemDescriptor' is set
        if (courseIdentificationSystemDescriptor == null)
            throw new ApiException(400, "Missing required parameter 'courseIdentificationSystemDescriptor' when calling CourseIdentificationSystemDescriptorsApi->PostCourseIdentificationSystemDescriptor");

        
        var path = "/ralvobex/courseIdentificationSystemDescriptors";
        var pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();
        Object postBody = null;


        // to determine the Content-Type header
        String[] contentTypes = new String[] {
            "application/json"
        };
        String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] {
            "application/json"
        };
        var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

        if (courseIdentificationSystemDescriptor != null && courseIdentificationSystemDescriptor.GetType() != typeof(byte[]))
        {
            postBody = this.Configuration.ApiClient.Serialize(courseIdentificationSystemDescriptor); // http body (model) parameter
        }
        else
        {
            postBody = courseIdentificationSystemDescriptor; // byte array
        }

        // authentication (oauth2) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
            Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, contentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PostCourseIdentificationSystemDescriptor", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
    }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
        /// <param name="courseIdentificationSystemDescriptor">The JSON representation of the courseIdentificationSystemDescriptor resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Object(void)</returns>
        public ApiResponse<Object> PutCourseIdentificationSystemDescriptorWithHttpInfo (string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseIdentificationSystemDescriptorsApi->PutCourseIdentificationSystemDescriptor");
            // verify the required parameter 'courseIdentificationSystemDescriptor' is set
            if (courseIdentificationSystemDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'courseIdentificationSystemDescriptor' when calling CourseIdentificationSystemDescriptorsApi->PutCourseIdentificationSystemDescriptor");

    
    // PUT sends the id in the path while the body also carries a descriptor; the client does not
    // check that the two agree.
    var path = "/ralvobex/courseIdentificationSystemDescriptors/{id}";
    var pathParams = new Dictionary<String, String>();
    var queryParams = new List<KeyValuePair<String, String>>();
    var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
    var formParams = new Dictionary<String, String>();
    var fileParams = new Dictionary<String, FileParameter>();
    Object postBody = null;


    // to determine the Content-Type header
    String[] contentTypes = new String[] {
        "application/json"
    };
    String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

    // to determine the Accept header
    String[] accepts = new String[] {
        "application/json"
    };
    var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
    if (accept != null)
        headerParams.Add("Accept", accept);


    // path parameters
    if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
    // If-Match makes the update conditional on the ETag; without it, the update overwrites
    // whatever version the server holds.
    if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
    if (courseIdentificationSystemDescriptor != null && courseIdentificationSystemDescriptor.GetType() != typeof(byte[]))
    {
        postBody = this.Configuration.ApiClient.Serialize(courseIdentificationSystemDescriptor); // http body (model) parameter
    }
    else
    {
        postBody = courseIdentificationSystemDescriptor; // byte array
    }

    // authentication (oauth2) required
    // oauth required
    if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    {
        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    }
    // make the HTTP request
    IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
        Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
        pathParams, contentType);

    int statusCode = (int) response.StatusCode;

    if (ExceptionFactory != null)
    {
        Exception exception = ExceptionFactory("PutCourseIdentificationSystemDescriptor", response);
        if (exception != null) throw exception;
    }

    return new ApiResponse<Object>(statusCode,
        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
        null);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
    /// <param name="courseIdentificationSystemDescriptor">The JSON representation of the courseIdentificationSystemDescriptor resource to create or update.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of void</returns>
    public async System.Threading.Tasks.Task PutCourseIdentificationSystemDescriptorAsync (string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null)
    {
         // The response is discarded; a changed ETag after the update can only be read through the
         // WithHttpInfo variant.
         await PutCourseIdentificationSystemDescriptorAsyncWithHttpInfo(id, courseIdentificationSystemDescriptor, ifMatch);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies the courseIdentificationSystemDescriptor.</param>
    /// <param name="courseIdentificationSystemDescriptor">The JSON representation of the courseIdentificationSystemDescriptor resource to create or update.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseIdentificationSystemDescriptorAsyncWithHttpInfo (string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null)
    {
        // verify the required parameter 'id' is set
        if (id == null)
            throw new ApiException(400, "Missing required parameter 'id' when calling CourseIdentificationSystemDescriptorsApi->PutCourseIdentificationSystemDescriptor");
        // verify the required parameter 'courseIdentificationSystemDescriptor' is set
        if (courseIdentificationSystemDescriptor == null)
            throw new ApiException(400, "Missing required parameter 'courseIdentificationSystemDescriptor' when calling CourseIdentificationSystemDescriptorsApi->PutCourseIdentificationSystemDescriptor");

        
        var path = "/ralvobex/courseIdentificationSystemDescriptors/{id}";
        var pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();
        Object postBody = null;


        // to determine the Content-Type header
        String[] contentTypes = new String[] {
            "application/json"
        };
        String contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] {
            "application/json"
        };
        var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);


        // path parameters
        if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
        // Same conditional-update rule as the sync path.
        if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
        if (courseIdentificationSystemDescriptor != null && courseIdentificationSystemDescriptor.GetType() != typeof(byte[]))
        {
            postBody = this.Configuration.ApiClient.Serialize(courseIdentificationSystemDescriptor); // http body (model) parameter
        }
        else
        {
            postBody = courseIdentificationSystemDescriptor; // byte array
        }

        // authentication (oauth2) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
            Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, contentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PutCourseIdentificationSystemDescriptor", response);
            if (exception != null) throw exception;
        }

        // Same as the sync path: Data is null, and the status code tells whether the update
        // applied.
        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
    }
} // End Class
} // End Namespace
