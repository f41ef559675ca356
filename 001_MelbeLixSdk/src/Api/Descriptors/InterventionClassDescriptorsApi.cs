using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class InterventionClassDescriptorsApi : IInterventionClassDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The field starts as a factory that returns null for every response, so no response would
        /// ever become an exception. Both constructors replace it with the default factory before
        /// any call is made.
        /// </summary>
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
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
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public NorlaNix.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate returns only the result of its last target. Any exception
                // built by earlier targets would be silently lost, so such a delegate is refused
                // here. This check runs on every read of the property, and every API call reads it
                // at least twice.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted here. With a null factory, every call skips the error check and
            // returns whatever status, headers and body came back, including error responses.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InterventionClassDescriptorsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public InterventionClassDescriptorsApi(String basePath)
        {
            // Each instance built from a base path gets its own Configuration, so its default
            // headers and token are not shared with other API objects.
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InterventionClassDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public InterventionClassDescriptorsApi(Configuration configuration = null)
        {
            // A null argument means the shared Configuration.Default is used. Any change to its
            // headers, token or client then affects every API object built the same way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = NorlaNix.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only but not a copy. Later changes to
            // Configuration.DefaultHeader show through it, while writes through it throw.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is defined by the natural key. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteInterventionClassDescriptorById(string id, string ifMatch = null)
        {
            DeleteInterventionClassDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is defined by the natural key. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteInterventionClassDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionClassDescriptorsApi->DeleteInterventionClassDescriptorById");

            // The {id} placeholder is filled from the "id" entry in pathParams. That key must
            // match the placeholder name exactly.
            var path = "/ralvobex/interventionClassDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied so that per-call headers never leak into the shared
            // configuration. Because Add is used below, a default header named Accept, If-Match,
            // If-None-Match or Use-Snapshot causes a duplicate-key ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A content type is chosen even though this request has no body. Every operation in
            // this class offers only JSON.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // When no Accept value is selected, the header is left out entirely rather than sent
            // empty.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is already known to be non-null here. It is converted to text and placed in the
            // path rather than the query.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries the version tag last read for this resource. Under HTTP conditional
            // rules, the server refuses the delete if the stored version no longer matches.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization value taken from the default headers. A
                // null or empty token leaves that default value, or no header, in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if(ExceptionFactory != null)
            {
                // The operation name lets the factory say which call failed. A null result means
                // the response is accepted and the method returns normally.
                Exception exception = ExceptionFactory("DeleteInterventionClassDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Header names must be unique, or ToDictionary throws. Delete returns no body, so Data
            // is always null here.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is defined by the natural key. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task DeleteInterventionClassDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // The result is awaited only so that failures surface. The response object itself is
            // discarded.
            await DeleteInterventionClassDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is defined by the natural key. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionClassDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionClassDescriptorsApi->DeleteInterventionClassDescriptorById");

            var path = "/ralvobex/interventionClassDescriptors/{id}";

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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteInterventionClassDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted natural keys using change version stamps. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexInterventionClassDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexInterventionClassDescriptorDelete> DeletesInterventionClassDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            Client.ApiResponse<List<TrackedChangesRalvoBexInterventionClassDescriptorDelete>> localVarResponse = DeletesInterventionClassDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            // Only the body is returned, so response headers such as Total-Count are dropped.
            // Callers who need them must use the WithHttpInfo variant.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted natural keys using change version stamps. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInterventionClassDescriptorDelete&gt;</returns>
        public Client.ApiResponse< List<TrackedChangesRalvoBexInterventionClassDescriptorDelete> > DeletesInterventionClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/interventionClassDescriptors/deletes";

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

            // Only non-null values are sent, so a parameter left null is absent from the query,
            // while 0 is sent as a real value. For example, offset 0 with limit 25 requests the
            // first 25 items.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The minimum and maximum change versions bound the window the server searches. Each
            // one is sent only when given.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The Total-Count header appears in the response only when this is true. Reading it
            // needs the WithHttpInfo result.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header, not a query value. Its text form comes from
            // ParameterToString.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesInterventionClassDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize produced the requested list type. Any other result
            // throws InvalidCastException after the request has already succeeded.
            return new ApiResponse<List<TrackedChangesRalvoBexInterventionClassDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexInterventionClassDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexInterventionClassDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted natural keys using change version stamps. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInterventionClassDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionClassDescriptorDelete>> DeletesInterventionClassDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // This returns only the deserialized list, without the status or headers.
             var localVarResponse = await DeletesInterventionClassDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted natural keys using change version stamps. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInterventionClassDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<Client.ApiResponse<List<TrackedChangesRalvoBexInterventionClassDescriptorDelete>>> DeletesInterventionClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/interventionClassDescriptors/deletes";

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

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesInterventionClassDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexInterventionClassDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexInterventionClassDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexInterventionClassDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="pageToken">Indicates a page token should be skipped before returning results. (optional)</param>
        /// <param name="pageSize">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;RalvoBexInterventionClassDescriptor&gt;</returns>
        public List<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            Client.ApiResponse<List<RalvoBexInterventionClassDescriptor>> localVarResponse = GetInterventionClassDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="pageToken">Indicates a page token should be skipped before returning results. (optional)</param>
        /// <param name="pageSize">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexInterventionClassDescriptor&gt;</returns>
        public Client.ApiResponse< List<RalvoBexInterventionClassDescriptor> > GetInterventionClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/interventionClassDescriptors";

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

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Page tokens and offset/limit paging are independent inputs. If both are set, both
            // are sent unchanged and the server decides how to combine them.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Dates are converted to text by ParameterToKeyValuePairs. Their format therefore
            // follows the shared client, not this class.
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter has a leading underscore because namespace is a keyword, but it is
            // sent as "namespace".
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // In this method the snapshot choice is the only header parameter; all filters go in
            // the query.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionClassDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexInterventionClassDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexInterventionClassDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexInterventionClassDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="pageToken">Indicates a page token should be skipped before returning results. (optional)</param>
        /// <param name="pageSize">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexInterventionClassDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             var localVarResponse = await GetInterventionClassDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="pageToken">Indicates a page token should be skipped before returning results. (optional)</param>
        /// <param name="pageSize">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexInterventionClassDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexInterventionClassDescriptor>>> GetInterventionClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/interventionClassDescriptors";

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

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionClassDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexInterventionClassDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexInterventionClassDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexInterventionClassDescriptor>)));
            
        }

        /// <summary>
        /// A given resource can be updated by specifying its unique resource identifier (\&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>RalvoBexInterventionClassDescriptor</returns>
        public RalvoBexInterventionClassDescriptor GetInterventionClassDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // Only the model is returned, so the ETag header needed for a later If-Match is lost.
            // Use the WithHttpInfo variant to keep it.
            Client.ApiResponse<RalvoBexInterventionClassDescriptor> localVarResponse = GetInterventionClassDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// A given resource can be updated by specifying its unique resource identifier (\&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexInterventionClassDescriptor</returns>
        public Client.ApiResponse< RalvoBexInterventionClassDescriptor > GetInterventionClassDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionClassDescriptorsApi->GetInterventionClassDescriptorsById");

            var path = "/ralvobex/interventionClassDescriptors/{id}";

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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match asks the server to skip the body when its current version equals this
            // tag. Under HTTP rules the answer is then 304 with no content.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionClassDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The single-object cast has the same rule as the list calls: it throws if Deserialize
            // yields another type.
            return new ApiResponse<RalvoBexInterventionClassDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexInterventionClassDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexInterventionClassDescriptor)));
            
        }

        /// <summary>
        /// A given resource can be updated by specifying its unique resource identifier (\&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexInterventionClassDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             var localVarResponse = await GetInterventionClassDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// A given resource can be updated by specifying its unique resource identifier (\&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexInterventionClassDescriptor)</returns>
        public async System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionClassDescriptorsApi->GetInterventionClassDescriptorsById");

            var path = "/ralvobex/interventionClassDescriptors/{id}";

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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionClassDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexInterventionClassDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexInterventionClassDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexInterventionClassDescriptor)));
            
        }

        /// <summary>
        /// Retrieves the available partitions and their change version boundaries. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Sets the partition number to retrieve (used for parallel requests).  Defaults to all partitions. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetInterventionClassDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            Client.ApiResponse<InlineResponse200> localVarResponse = GetInterventionClassDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves the available partitions and their change version boundaries. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Sets the partition number to retrieve (used for parallel requests).  Defaults to all partitions. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public Client.ApiResponse< InlineResponse200 > GetInterventionClassDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/interventionClassDescriptors/partitions";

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

            // number selects one partition; leaving it null asks for all partitions. The filters
            // below narrow which records the partitions cover.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionClassDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // The partition result is read into InlineResponse200 as given by this endpoint.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves the available partitions and their change version boundaries. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Sets the partition number to retrieve (used for parallel requests).  Defaults to all partitions. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetInterventionClassDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             var localVarResponse = await GetInterventionClassDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves the available partitions and their change version boundaries. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Sets the partition number to retrieve (used for parallel requests).  Defaults to all partitions. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<Client.ApiResponse<InlineResponse200>> GetInterventionClassDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/interventionClassDescriptors/partitions";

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

            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionClassDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves key change versions using change version stamps. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexInterventionClassDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange> KeyChangesInterventionClassDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            Client.ApiResponse<List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange>> localVarResponse = KeyChangesInterventionClassDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key change versions using change version stamps. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInterventionClassDescriptorKeyChange&gt;</returns>
        public Client.ApiResponse< List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange> > KeyChangesInterventionClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Key changes use the same change-version window as deletes, so both feeds can be read
            // over one window.
            var path = "/ralvobex/interventionClassDescriptors/keyChanges";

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

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesInterventionClassDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key change versions using change version stamps. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInterventionClassDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange>> KeyChangesInterventionClassDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             var localVarResponse = await KeyChangesInterventionClassDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key change versions using change version stamps. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items in the results.  Defaults to no limit. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInterventionClassDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<Client.ApiResponse<List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange>>> KeyChangesInterventionClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/interventionClassDescriptors/keyChanges";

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

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesInterventionClassDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexInterventionClassDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates a new resource using the resource values. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionClassDescriptor">The JSON representation of the &quot;interventionClassDescriptor&quot; resource to be created.</param>
        /// <returns></returns>
        public void PostInterventionClassDescriptor(RalvoBexInterventionClassDescriptor interventionClassDescriptor)
        {
             // No body is returned for a create. Any location or version headers are visible only
             // through the WithHttpInfo variant.
             PostInterventionClassDescriptorWithHttpInfo(interventionClassDescriptor);
        }

        /// <summary>
        /// Creates a new resource using the resource values. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionClassDescriptor">The JSON representation of the &quot;interventionClassDescriptor&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostInterventionClassDescriptorWithHttpInfo(RalvoBexInterventionClassDescriptor interventionClassDescriptor)
        {
            // verify the required parameter 'interventionClassDescriptor' is set
            if (interventionClassDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'interventionClassDescriptor' when calling InterventionClassDescriptorsApi->PostInterventionClassDescriptor");

            var path = "/ralvobex/interventionClassDescriptors";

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

            if (interventionClassDescriptor != null && interventionClassDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized here, before the request is sent. Changes made to the
                // object after this point are not included in the body.
                postBody = Configuration.ApiClient.Serialize(interventionClassDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = interventionClassDescriptor; // byte array
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read before the error check so that it can be returned when the
            // factory accepts the response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostInterventionClassDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates a new resource using the resource values. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionClassDescriptor">The JSON representation of the &quot;interventionClassDescriptor&quot; resource to be created.</param>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task PostInterventionClassDescriptorAsync(RalvoBexInterventionClassDescriptor interventionClassDescriptor)
        {
             await PostInterventionClassDescriptorAsyncWithHttpInfo(interventionClassDescriptor);

        }

        /// <summary>
        /// Creates a new resource using the resource values. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionClassDescriptor">The JSON representation of the &quot;interventionClassDescriptor&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionClassDescriptorAsyncWithHttpInfo(RalvoBexInterventionClassDescriptor interventionClassDescriptor)
        {
            // verify the required parameter 'interventionClassDescriptor' is set
            if (interventionClassDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'interventionClassDescriptor' when calling InterventionClassDescriptorsApi->PostInterventionClassDescriptor");

            var path = "/ralvobex/interventionClassDescriptors";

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

            if (interventionClassDescriptor != null && interventionClassDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(interventionClassDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = interventionClassDescriptor; // byte array
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostInterventionClassDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// A given resource can be updated by specifying its unique resource identifier (\&quot;Update\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="interventionClassDescriptor">The JSON representation of the updated &quot;interventionClassDescriptor&quot; resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutInterventionClassDescriptor(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null)
        {
             // The id in the path names the record to replace, and the body holds its new values.
             PutInterventionClassDescriptorWithHttpInfo(id, interventionClassDescriptor, ifMatch);
        }

        /// <summary>
        /// A given resource can be updated by specifying its unique resource identifier (\&quot;Update\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="interventionClassDescriptor">The JSON representation of the updated &quot;interventionClassDescriptor&quot; resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutInterventionClassDescriptorWithHttpInfo(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionClassDescriptorsApi->PutInterventionClassDescriptor");
            // verify the required parameter 'interventionClassDescriptor' is set
            if (interventionClassDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'interventionClassDescriptor' when calling InterventionClassDescriptorsApi->PutInterventionClassDescriptor");

            // Both id and body are checked before any request is built, so a missing argument
            // never reaches the server.
            var path = "/ralvobex/interventionClassDescriptors/{id}";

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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match gives optimistic concurrency. Under HTTP conditional rules, the update is
            // refused with 412 when the server's current version differs, which stops a stale copy
            // from overwriting newer data.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (interventionClassDescriptor != null && interventionClassDescriptor.GetType() != typeof(byte[]))
            {
                // The whole model is sent, so fields left unset on the object are serialized as
                // they stand.
                postBody = Configuration.ApiClient.Serialize(interventionClassDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = interventionClassDescriptor; // byte array
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutInterventionClassDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// A given resource can be updated by specifying its unique resource identifier (\&quot;Update\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="interventionClassDescriptor">The JSON representation of the updated &quot;interventionClassDescriptor&quot; resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task PutInterventionClassDescriptorAsync(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null)
        {
             // Failures surface as exceptions from the awaited call. On success, nothing is
             // returned.
             await PutInterventionClassDescriptorAsyncWithHttpInfo(id, interventionClassDescriptor, ifMatch);

        }

        /// <summary>
        /// A given resource can be updated by specifying its unique resource identifier (\&quot;Update\&quot; pattern). 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="interventionClassDescriptor">The JSON representation of the updated &quot;interventionClassDescriptor&quot; resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionClassDescriptorAsyncWithHttpInfo(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionClassDescriptorsApi->PutInterventionClassDescriptor");
            // verify the required parameter 'interventionClassDescriptor' is set
            if (interventionClassDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'interventionClassDescriptor' when calling InterventionClassDescriptorsApi->PutInterventionClassDescriptor");

            var path = "/ralvobex/interventionClassDescriptors/{id}";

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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (interventionClassDescriptor != null && interventionClassDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(interventionClassDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = interventionClassDescriptor; // byte array
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutInterventionClassDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
