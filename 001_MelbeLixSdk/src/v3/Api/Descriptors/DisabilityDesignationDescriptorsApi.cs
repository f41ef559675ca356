using MelbeLix.Sdk.Client;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{  
    public class DisabilityDesignationDescriptorsApi : IDisabilityDesignationDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// This initializer only matters until a constructor runs. Both constructors replace it
        /// with Configuration.DefaultExceptionFactory, so a fresh instance maps error responses to
        /// exceptions.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public DisabilityDesignationDescriptorsApi(String basePath)
        {
            // This overload builds a private Configuration, so headers and tokens set on it do not
            // affect other API objects.
            this.Configuration = new Configuration { BasePath = basePath };

            // The factory is taken from the Configuration type itself, not from the instance just
            // assigned.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public DisabilityDesignationDescriptorsApi(Configuration configuration = null)
        {
            // A null configuration shares the process-wide Configuration.Default. Changes to its
            // headers, token or client through this instance then show up in every other API
            // object built the same way.
            if (configuration == null) 
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // The base path is read back from the RestClient held by the ApiClient, not from
            // Configuration.BasePath. It reflects whichever client is currently attached.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Every request reads ApiClient, DefaultHeader and AccessToken from this object at call
        /// time. Replacing it between calls changes the target, headers and token of later
        /// requests.
        /// </summary>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Every request method reads this property after the response arrives. Setting it to null
        /// turns off all status-based exceptions, and every response is then returned to the caller
        /// as it came.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only one exception can come back from a call. A combined delegate would keep
                // only the last handler's result, so more than one handler is refused outright
                // when the factory is read, not when it is set.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Callers get a read-only view of the configured defaults, so they cannot add headers
            // through this return value.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes into the Configuration, which may be shared with other API objects.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteDisabilityDesignationDescriptorById (string id, string ifMatch = null)
        {
             // The status code and headers are discarded. A failure surfaces only as an exception
             // from the exception factory.
             DeleteDisabilityDesignationDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteDisabilityDesignationDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->DeleteDisabilityDesignationDescriptorById");

            // The {id} placeholder is filled from the pathParams entry keyed "id", so that key
            // must match the placeholder text.
            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The per-call headers start as a copy of the configured defaults, so the Accept,
            // If-Match and Authorization entries added below never change the shared
            // Configuration. Dictionary.Add throws if the defaults already hold a header with the
            // same key, such as Accept or If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Only JSON is offered, and the selected value goes to CallApi as the request content
            // type even though a DELETE carries no body here.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // The Accept header is added only when the client picks a value. When it returns null,
            // the server's default media type applies.
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // By this point id is known to be non-null, so the path value is always set.
            // ParameterToString turns it into the text placed in the URL.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when an ETag is supplied. Without it, the delete is not tied
            // to a particular version of the resource.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs, so it is still available for the
            // returned ApiResponse.
            var statusCode = response.StatusCode;

            // The factory sees the raw response before any body is used. When it throws, no
            // ApiResponse is built; when it returns null, the status code and headers reach the
            // caller even for an error status.
            if (ExceptionFactory != null)
            {
                // The operation name given to the factory is the short method name. It is shared
                // by the sync and async variants, so both raise the same error text.
                Exception exception = ExceptionFactory("DeleteDisabilityDesignationDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws on duplicate keys, so a response that repeats a header name
            // fails here after the request has already been carried out. Header values are
            // flattened to strings.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteDisabilityDesignationDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The async wrapper awaits the full call, so exceptions from the factory surface on
             // the returned task.
             await DeleteDisabilityDesignationDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDesignationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->DeleteDisabilityDesignationDescriptorById");

            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This runs in the same order as the synchronous delete, and headers and path values
            // are built identically, so both variants send the same request.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same operation name as the synchronous delete, so error messages
                // do not show which variant was used.
                Exception exception = ExceptionFactory("DeleteDisabilityDesignationDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <returns>List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        public List<RalvoBexDisabilityDesignationDescriptor> DeletesDisabilityDesignationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Only the body is returned, so the status and any response headers are lost. Use the
             // WithHttpInfo variant when headers are needed.
             ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> localVarResponse = DeletesDisabilityDesignationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexDisabilityDesignationDescriptor> > DeletesDisabilityDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // The deletes path is a literal segment under the resource path, so it is not read as
            // an {id} value.
            var path = "/ralvobex/disabilityDesignationDescriptors/deletes";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each paging or version argument becomes a query pair only when it has a value.
            // Leaving one null leaves the server's default in force rather than sending zero. The
            // empty collection format means each scalar yields a single pair.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both window bounds are optional and sent independently. This method does not check
            // that the minimum is below the maximum.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This holds the HTTP status for the returned ApiResponse. Whether a non-success
            // status throws depends only on the exception factory.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized only after the factory has passed the response. A response
            // with no usable JSON yields whatever Deserialize returns for a list, which callers
            // should check before use.
            return new ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisabilityDesignationDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisabilityDesignationDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexDisabilityDesignationDescriptor>> DeletesDisabilityDesignationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // This awaits the HttpInfo variant and keeps only the list, so the response headers
             // are dropped here as well.
             ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> localVarResponse = await DeletesDisabilityDesignationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDesignationDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>> DeletesDisabilityDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            var path = "/ralvobex/disabilityDesignationDescriptors/deletes";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // These are the same optional query rules as the synchronous deletes call. Null
            // arguments are left out of the query.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same operation name as the synchronous variant, so the factory
                // treats both alike.
                Exception exception = ExceptionFactory("DeletesDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens after the awaited call and the factory check, on the same
            // thread-free path as the sync version.
            return new ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisabilityDesignationDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisabilityDesignationDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disabilityDesignationDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        public List<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null)
        {
             // The Total-Count header asked for through totalCount is dropped by this wrapper. It
             // can only be read through GetDisabilityDesignationDescriptorsWithHttpInfo.
             ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> localVarResponse = GetDisabilityDesignationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, disabilityDesignationDescriptorId);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disabilityDesignationDescriptorId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexDisabilityDesignationDescriptor> > GetDisabilityDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null)
        {

            var path = "/ralvobex/disabilityDesignationDescriptors";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The bool is turned into a query value by ParameterToKeyValuePairs. A null value
            // omits the parameter and leaves the server default in place, which is not the same as
            // sending false.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filters by the numeric descriptor id as a query value. It is different from the
            // string resource id used in the {id} path routes.
            if (disabilityDesignationDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "disabilityDesignationDescriptorId", disabilityDesignationDescriptorId)); // query parameter
            
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name here is the plural list name, shared with the async list
                // call.
                Exception exception = ExceptionFactory("GetDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // On success the list comes from the body, while paging details such as Total-Count
            // stay in the returned header dictionary.
            return new ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisabilityDesignationDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisabilityDesignationDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disabilityDesignationDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null)
        {
             // The awaited result keeps only the list, so the Total-Count header is lost here just
             // as in the sync wrapper.
             ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> localVarResponse = await GetDisabilityDesignationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, disabilityDesignationDescriptorId);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disabilityDesignationDescriptorId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDesignationDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>> GetDisabilityDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null)
        {

            var path = "/ralvobex/disabilityDesignationDescriptors";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // These are the same six optional query values as the synchronous list call, added in
            // the same order.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (disabilityDesignationDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "disabilityDesignationDescriptorId", disabilityDesignationDescriptorId)); // query parameter
            
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisabilityDesignationDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisabilityDesignationDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexDisabilityDesignationDescriptor</returns>
        public RalvoBexDisabilityDesignationDescriptor GetDisabilityDesignationDescriptorsById (string id, string ifNoneMatch = null)
        {
             // The wrapper returns only the deserialized resource, so the ETag from the response
             // headers is not available here. Use the WithHttpInfo variant to keep it for later
             // If-Match or If-None-Match calls.
             ApiResponse<RalvoBexDisabilityDesignationDescriptor> localVarResponse = GetDisabilityDesignationDescriptorsByIdWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisabilityDesignationDescriptor</returns>
        public ApiResponse< RalvoBexDisabilityDesignationDescriptor > GetDisabilityDesignationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->GetDisabilityDesignationDescriptorsById");

            // This is the same {id} route as update and delete, with GET as the only difference.
            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when a prior ETag is given. How an unchanged-resource
            // status is reported depends on the exception factory, and on what Deserialize makes
            // of an empty body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is shared by both get-by-id variants.
                Exception exception = ExceptionFactory("GetDisabilityDesignationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The resource is deserialized after the factory check. The response headers,
            // including any ETag, stay in the returned dictionary.
            return new ApiResponse<RalvoBexDisabilityDesignationDescriptor>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisabilityDesignationDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisabilityDesignationDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexDisabilityDesignationDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdAsync (string id, string ifNoneMatch = null)
        {
             // Only the resource is returned after awaiting, so the response headers are dropped.
             ApiResponse<RalvoBexDisabilityDesignationDescriptor> localVarResponse = await GetDisabilityDesignationDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisabilityDesignationDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->GetDisabilityDesignationDescriptorsById");

            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is added only when given, matching the synchronous get-by-id
            // call.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisabilityDesignationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexDisabilityDesignationDescriptor>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisabilityDesignationDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisabilityDesignationDescriptor)));
            
        }

        /// <summary>
        /// Creates a new resource based on the submitted JSON body. (using the \&quot;Post\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the &#x60;disabilityDesignationDescriptor&#x60; resource to be created.</param>
        /// <returns></returns>
        public void PostDisabilityDesignationDescriptor (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor)
        {
             // This wrapper discards the response headers, including any location or ETag the
             // server returns for the new resource.
             PostDisabilityDesignationDescriptorWithHttpInfo(disabilityDesignationDescriptor);
        }

        /// <summary>
        /// Creates a new resource based on the submitted JSON body. (using the \&quot;Post\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the &#x60;disabilityDesignationDescriptor&#x60; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostDisabilityDesignationDescriptorWithHttpInfo (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor)
        {
            // verify the required parameter 'disabilityDesignationDescriptor' is set
            if (disabilityDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDesignationDescriptor' when calling DisabilityDesignationDescriptorsApi->PostDisabilityDesignationDescriptor");

            // Creation posts to the collection path, so no id is sent. The server decides the
            // identifier.
            var path = "/ralvobex/disabilityDesignationDescriptors";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A model instance is always serialized here. The byte-array branch passes a body
            // through as given without serializing it.
            if (disabilityDesignationDescriptor != null && disabilityDesignationDescriptor.GetType() != typeof(byte[]))
            {
                // Serialize produces the JSON text that is sent as the request body, with the
                // content type selected above.
                postBody = Configuration.ApiClient.Serialize(disabilityDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDesignationDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept for the caller. A created resource yields no body data, because
            // null is passed as Data below.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async post, so both raise errors in the
                // same way.
                Exception exception = ExceptionFactory("PostDisabilityDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a create. Anything the server returns about the new resource
            // has to be read from the headers.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates a new resource based on the submitted JSON body. (using the \&quot;Post\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the &#x60;disabilityDesignationDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostDisabilityDesignationDescriptorAsync (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor)
        {
             // The awaited create drops the headers, as the synchronous wrapper does.
             await PostDisabilityDesignationDescriptorAsyncWithHttpInfo(disabilityDesignationDescriptor);

        }

        /// <summary>
        /// Creates a new resource based on the submitted JSON body. (using the \&quot;Post\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the &#x60;disabilityDesignationDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDesignationDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor)
        {
            // verify the required parameter 'disabilityDesignationDescriptor' is set
            if (disabilityDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDesignationDescriptor' when calling DisabilityDesignationDescriptorsApi->PostDisabilityDesignationDescriptor");

            var path = "/ralvobex/disabilityDesignationDescriptors";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This follows the same body rule as the synchronous post: a model is serialized to
            // JSON before sending.
            if (disabilityDesignationDescriptor != null && disabilityDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(disabilityDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDesignationDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDisabilityDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the &#x60;disabilityDesignationDescriptor&#x60; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutDisabilityDesignationDescriptor (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null)
        {
             // This update wrapper discards the response headers, including any new ETag.
             PutDisabilityDesignationDescriptorWithHttpInfo(id, disabilityDesignationDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the &#x60;disabilityDesignationDescriptor&#x60; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutDisabilityDesignationDescriptorWithHttpInfo (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->PutDisabilityDesignationDescriptor");
            // verify the required parameter 'disabilityDesignationDescriptor' is set
            if (disabilityDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDesignationDescriptor' when calling DisabilityDesignationDescriptorsApi->PutDisabilityDesignationDescriptor");

            // The id is sent only in the path. This method does not compare it with any identifier
            // held inside the body.
            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added before the body is serialized, but order here does not matter,
            // because all parts are passed to CallApi together.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized the same way as in create.
            if (disabilityDesignationDescriptor != null && disabilityDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(disabilityDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDesignationDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared by the sync and async update.
                Exception exception = ExceptionFactory("PutDisabilityDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // An update returns no body data. A new version tag, if any, appears only in the
            // returned headers.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the &#x60;disabilityDesignationDescriptor&#x60; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutDisabilityDesignationDescriptorAsync (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null)
        {
             // The awaited update drops the response headers, like the synchronous wrapper.
             await PutDisabilityDesignationDescriptorAsyncWithHttpInfo(id, disabilityDesignationDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the &#x60;disabilityDesignationDescriptor&#x60; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDesignationDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->PutDisabilityDesignationDescriptor");
            // verify the required parameter 'disabilityDesignationDescriptor' is set
            if (disabilityDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDesignationDescriptor' when calling DisabilityDesignationDescriptorsApi->PutDisabilityDesignationDescriptor");

            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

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
            var httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is sent only when an ETag is given. This matches the
            // synchronous update request for request.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (disabilityDesignationDescriptor != null && disabilityDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(disabilityDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDesignationDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same operation name as the synchronous update, so the factory
                // cannot tell the two apart.
                Exception exception = ExceptionFactory("PutDisabilityDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
