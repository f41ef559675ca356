using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class PostSecondaryInstitutionLevelDescriptorsApi : IPostSecondaryInstitutionLevelDescriptorsApi, IApiAccessor
    {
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
            // This reads the live base URL from the shared client. It reflects the configuration
            // at the time of the call, not the time this object was created.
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
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed. With several targets, only the last
                // target's return value would come back from the call, so an exception produced by
                // an earlier target would be silently dropped. Reading the property in that state
                // throws instead.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // A null factory is allowed. Every call site checks for null before invoking it.
                return _exceptionFactory;
            }
            // The setter accepts multicast delegates. The restriction is enforced only when the
            // property is read, which happens on every request, so a bad assignment shows up at
            // the next call rather than here.
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// The default is a delegate that returns null for every response, so unless a factory is
        /// assigned, no call raises an exception on status alone. Callers then have to inspect the
        /// returned status themselves.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="PostSecondaryInstitutionLevelDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public PostSecondaryInstitutionLevelDescriptorsApi(Configuration configuration = null)
        {
            // Without an argument, every instance shares Configuration.Default. A change to its
            // headers, token or client is then seen by all such instances.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // This replaces the field initializer's null-returning factory. The default
            // constructor therefore raises errors through the configuration's factory, not through
            // the null-returning one.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PostSecondaryInstitutionLevelDescriptorsApi"/> class
        /// using the given base path.
        /// </summary>
        /// <param name="basePath">The base path of the API.</param>
        public PostSecondaryInstitutionLevelDescriptorsApi(String basePath)
        {
            // This builds a private configuration, so headers or a token set on
            // Configuration.Default do not reach this instance.
            this.Configuration = new Configuration { BasePath = basePath };

            // This uses the same default exception factory as the other constructor, so both
            // construction paths fail on errors in the same way.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only, but it still views the live dictionary. Later changes
            // through Configuration.AddDefaultHeader remain visible through it.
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
            // The header is written into the configuration. If that configuration is
            // Configuration.Default, the change affects every instance that shares it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn't exist, an error will result (the resource will not be found).  All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \\\&quot;id\\\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        public void DeletePostSecondaryInstitutionLevelDescriptorById(string id, string ifMatch = null)
        {
            // The response, including its status and headers, is discarded. Errors surface only as
            // exceptions from the exception factory.
            DeletePostSecondaryInstitutionLevelDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn't exist, an error will result (the resource will not be found).  All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \&quot;id\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeletePostSecondaryInstitutionLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionLevelDescriptorsApi->DeletePostSecondaryInstitutionLevelDescriptorById");

            // The {id} placeholder is filled from pathParams by the client. The key added below
            // must stay exactly "id".
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a fresh copy of the default headers for each request, so headers added here
            // never leak into the configuration. Because the copy already holds the defaults, the
            // Add calls below throw ArgumentException if a default header with the same key
            // exists.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // DELETE sends no body. The Content-Type is still chosen from the list and passed to
            // the client.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check repeats the guard above. After that guard, id is always set here.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The tag is sent only when given. A server that enforces it rejects the delete if the
            // resource changed since the tag was read. Without it, the delete is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is taken before the factory runs, so the returned object carries the raw
            // HTTP status even for non-success codes when no exception is produced.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is passed so the factory can label the error. It must stay in
                // step with the public method name.
                Exception exception = ExceptionFactory("DeletePostSecondaryInstitutionLevelDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws if two response headers share the same name. The body is not
            // read because DELETE returns no model.
            return new ApiResponse<Object>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
                        
        }

        /// <summary>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn't exist, an error will result (the resource will not be found).  All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \\\&quot;id\\\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeletePostSecondaryInstitutionLevelDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // This awaits only to propagate exceptions. The response object is discarded, as in
            // the blocking form.
            await DeletePostSecondaryInstitutionLevelDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn't exist, an error will result (the resource will not be found).  All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \&quot;id\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryInstitutionLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionLevelDescriptorsApi->DeletePostSecondaryInstitutionLevelDescriptorById");

            // This mirrors the blocking DELETE. Changes to the route or headers must be made in
            // both places.
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Duplicate keys between the default headers and Accept or If-Match throw here too.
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

            // id is already known to be non-null after the guard above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the same optimistic-concurrency tag as the blocking form. It is omitted when
            // null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is captured before the factory decides whether to throw.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking form, so a factory treats both alike.
                Exception exception = ExceptionFactory("DeletePostSecondaryInstitutionLevelDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Duplicate header names in the response make ToDictionary throw.
            return new ApiResponse<Object>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// The GET operation (with deletes) provides change capabilities for descriptor resources.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;</returns>
        public List<RalvoBexPostSecondaryInstitutionLevelDescriptor> DeletesPostSecondaryInstitutionLevelDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
            // Only the deserialized list is returned. The status and headers are dropped.
            return DeletesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion).Data;
        }

        /// <summary>
        /// The GET operation (with deletes) provides change capabilities for descriptor resources.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> DeletesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // The deletes route returns the resources that were removed, filtered by change
            // versions. The path is fixed and takes no parameters.
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request copy of the default headers. Add on the same key throws.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // GET sends no body. The content type is passed along regardless.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when the client picks one.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each paging or version filter is sent only when it has a value. Null means the
            // server's own default applies, not zero. An explicit 0 is sent as 0.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // The server may cap the limit. A value above that cap is not adjusted here.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are passed through unchecked. A minimum
            // greater than the maximum is left for the server to judge.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // This is the raw HTTP status, kept for the returned ApiResponse.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name is the plain operation name, with no WithHttpInfo suffix.
                Exception exception = ExceptionFactory("DeletesPostSecondaryInstitutionLevelDescriptors", response);
                if (exception != null) throw exception;
            }

            // The result is whatever the client's Deserialize yields for a list. The cast throws
            // if it returns another type.
            return new ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPostSecondaryInstitutionLevelDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPostSecondaryInstitutionLevelDescriptor>)));
            
        }

        /// <summary>
        /// The GET operation (with deletes) provides change capabilities for descriptor resources.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> DeletesPostSecondaryInstitutionLevelDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // This waits for the full response, then keeps only the data.
             ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> localVarResponse = await DeletesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             // The status and headers are dropped.
             return localVarResponse.Data;

        }

        /// <summary>
        /// The GET operation (with deletes) provides change capabilities for descriptor resources.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>> DeletesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // This is the same deletes route as the blocking form. Keep the two in step.
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied for this request only.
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

            // Filters are omitted when null. Zero is sent as given.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is captured before any exception decision.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the blocking form.
                Exception exception = ExceptionFactory("DeletesPostSecondaryInstitutionLevelDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast fails if deserialization yields a different type.
            return new ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPostSecondaryInstitutionLevelDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPostSecondaryInstitutionLevelDescriptor>)));
            
        }

        /// <summary>
        /// The GET operation retrieves resources by the specified resource location or a set of resources using different optional parameter. If optional parameters are not used, a GET will return a page of results (subject to server-side limits) and a total record count for the request. All query string parameters not specifically defined by the API or extended Data Standard are interpreted as a search for a matching value within the results.  All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \\\&quot;id\\\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional, default to false)</param>
        /// <param name="postSecondaryInstitutionLevelDescriptorId">A unique system-generated value that identifies the PostSecondaryInstitutionLevelDescriptor. (optional)</param>
        /// <returns>List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;</returns>
        public List<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null)
        {
            // Only the list is returned. The Total-Count header requested by totalCount is
            // reachable only through the WithHttpInfo form.
            return GetPostSecondaryInstitutionLevelDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, postSecondaryInstitutionLevelDescriptorId).Data;
        }

        /// <summary>
        /// The GET operation retrieves resources by the specified resource location or a set of resources using different optional parameter. If optional parameters are not used, a GET will return a page of results (subject to server-side limits) and a total record count for the request. All query string parameters not specifically defined by the API or extended Data Standard are interpreted as a search for a matching value within the results.  All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \&quot;id\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional, default to false)</param>
        /// <param name="postSecondaryInstitutionLevelDescriptorId">A unique system-generated value that identifies the PostSecondaryInstitutionLevelDescriptor. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null)
        {

            // This is the collection route. Paging and filters go in the query string, not the
            // path.
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request copy of the defaults. A duplicate Accept key throws on Add.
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

            // Each query value is sent only when non-null. Leaving them all null asks for the
            // server's default first page.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when set. The Total-Count header appears only when it is
            // true, so a caller that reads that header must pass true.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filters on the descriptor's own numeric key. It is sent only when given.
            if (postSecondaryInstitutionLevelDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "postSecondaryInstitutionLevelDescriptorId", postSecondaryInstitutionLevelDescriptorId)); // query parameter
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is kept so callers of the WithHttpInfo form can check it.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the public operation.
                Exception exception = ExceptionFactory("GetPostSecondaryInstitutionLevelDescriptors", response);
                if (exception != null) throw exception;
            }

            // The headers dictionary returned here is where Total-Count is read. Duplicate header
            // names throw.
            return new ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPostSecondaryInstitutionLevelDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPostSecondaryInstitutionLevelDescriptor>)));
            
        }

        /// <summary>
        /// The GET operation retrieves resources by the specified resource location or a set of resources using different optional parameter. If optional parameters are not used, a GET will return a page of results (subject to server-side limits) and a total record count for the request. All query string parameters not specifically defined by the API or extended Data Standard are interpreted as a search for a matching value within the results.  All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \\\&quot;id\\\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional, default to false)</param>
        /// <param name="postSecondaryInstitutionLevelDescriptorId">A unique system-generated value that identifies the PostSecondaryInstitutionLevelDescriptor. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null)
        {
             // This awaits the full response and keeps only the data.
             ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> localVarResponse = await GetPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, postSecondaryInstitutionLevelDescriptorId);
             // The headers, including Total-Count, are dropped here.
             return localVarResponse.Data;

        }

        /// <summary>
        /// The GET operation retrieves resources by the specified resource location or a set of resources using different optional parameter. If optional parameters are not used, a GET will return a page of results (subject to server-side limits) and a total record count for the request. All query string parameters not specifically defined by the API or extended Data Standard are interpreted as a search for a matching value within the results.  All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \&quot;id\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional, default to false)</param>
        /// <param name="postSecondaryInstitutionLevelDescriptorId">A unique system-generated value that identifies the PostSecondaryInstitutionLevelDescriptor. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>> GetPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null)
        {

            // This is the same collection route as the blocking form.
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request copy of the defaults.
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

            // Each filter is omitted when null, exactly as in the blocking form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // This is needed for the Total-Count header to be returned.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (postSecondaryInstitutionLevelDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "postSecondaryInstitutionLevelDescriptorId", postSecondaryInstitutionLevelDescriptorId)); // query parameter
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is captured before the factory check.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name as the blocking form.
                Exception exception = ExceptionFactory("GetPostSecondaryInstitutionLevelDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast requires a list from the deserializer.
            return new ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPostSecondaryInstitutionLevelDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPostSecondaryInstitutionLevelDescriptor>)));
            
        }

        /// <summary>
        /// The GET operation retrieves a resource by the resource identifier. All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \\\&quot;id\\\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexPostSecondaryInstitutionLevelDescriptor</returns>
        public RalvoBexPostSecondaryInstitutionLevelDescriptor GetPostSecondaryInstitutionLevelDescriptorsById(string id, string ifNoneMatch = null)
        {
            // The status is dropped. With a matching If-None-Match, the body may be empty, and the
            // returned data then depends on how the client deserializes an empty body.
            return GetPostSecondaryInstitutionLevelDescriptorsByIdWithHttpInfo(id, ifNoneMatch).Data;
        }

        /// <summary>
        /// The GET operation retrieves a resource by the resource identifier. All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \&quot;id\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexPostSecondaryInstitutionLevelDescriptor</returns>
        public ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionLevelDescriptorsApi->GetPostSecondaryInstitutionLevelDescriptorsById");

            // The {id} placeholder is filled from pathParams under the key "id".
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a copy of the defaults. A default If-None-Match or Accept header makes Add
            // throw.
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

            // id is non-null after the guard above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The previous ETag is sent only when given. A match lets the server answer without a
            // body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is kept so a not-modified reply can be told apart from a full one in the
            // WithHttpInfo form.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Whether a not-modified status raises an exception is up to the factory.
                Exception exception = ExceptionFactory("GetPostSecondaryInstitutionLevelDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs regardless of status.
            return new ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexPostSecondaryInstitutionLevelDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexPostSecondaryInstitutionLevelDescriptor)));
                        
        }

        /// <summary>
        /// The GET operation retrieves a resource by the resource identifier. All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \\\&quot;id\\\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexPostSecondaryInstitutionLevelDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null)
        {
             // This awaits and keeps only the data, losing the status needed to recognize a
             // not-modified reply.
             ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor> localVarResponse = await GetPostSecondaryInstitutionLevelDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             // Only the model is returned.
             return localVarResponse.Data;

        }

        /// <summary>
        /// The GET operation retrieves a resource by the resource identifier. All descriptor URIs can be looked up or constructed by: 1)  Retrieving the Descriptor resource and using the \&quot;id\&quot; value in the Descriptor response Or 2)  Using the structure: /descriptors/{value_of_namespace}%23{value_of_codevalue} where {value_of_namespace} and {value_of_codevalue} are the URLEncoded values of the namespace and codevalue of the descriptor URI.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexPostSecondaryInstitutionLevelDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionLevelDescriptorsApi->GetPostSecondaryInstitutionLevelDescriptorsById");

            // This mirrors the blocking by-id route.
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per request.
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

            // id is already checked to be non-null.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional-GET tag is omitted when null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is taken before the factory runs.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name as the blocking form.
                Exception exception = ExceptionFactory("GetPostSecondaryInstitutionLevelDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialization is attempted whatever the status.
            return new ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexPostSecondaryInstitutionLevelDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexPostSecondaryInstitutionLevelDescriptor)));
        }
        /// <summary>
        /// The POST operation is used to create or update resources. In database terms, this is often referred to as an \\\&quot;upsert\\\&quot; operation (insert + update).  Clients should NOT include the resource \\\&quot;id\\\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource that has already been created).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryInstitutionLevelDescriptor">The JSON representation of the \&quot;postSecondaryInstitutionLevelDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostPostSecondaryInstitutionLevelDescriptor(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor)
        {
            // The response is discarded, so the status and headers are not seen here. Errors
            // surface only through the factory.
            PostPostSecondaryInstitutionLevelDescriptorWithHttpInfo(postSecondaryInstitutionLevelDescriptor);
        }

        /// <summary>
        /// The POST operation is used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource that has already been created).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryInstitutionLevelDescriptor">The JSON representation of the \&quot;postSecondaryInstitutionLevelDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostPostSecondaryInstitutionLevelDescriptorWithHttpInfo(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor)
        {
            // verify the required parameter 'postSecondaryInstitutionLevelDescriptor' is set
            if (postSecondaryInstitutionLevelDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryInstitutionLevelDescriptor' when calling PostSecondaryInstitutionLevelDescriptorsApi->PostPostSecondaryInstitutionLevelDescriptor");

            // POST goes to the collection route with no id. The descriptor doc says the body must
            // not carry the resource id either.
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request copy of the defaults.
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

            // The model is serialized into the request body through the client's serializer.
            if (postSecondaryInstitutionLevelDescriptor != null && postSecondaryInstitutionLevelDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryInstitutionLevelDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = postSecondaryInstitutionLevelDescriptor; // byte array
            }
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is kept. The WithHttpInfo form lets callers tell a created result from an
            // updated one only by this status.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the public operation.
                Exception exception = ExceptionFactory("PostPostSecondaryInstitutionLevelDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body model is returned. The response headers are the only extra data.
            return new ApiResponse<Object>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
                        
        }

        /// <summary>
        /// The POST operation is used to create or update resources. In database terms, this is often referred to as an \\\&quot;upsert\\\&quot; operation (insert + update).  Clients should NOT include the resource \\\&quot;id\\\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource that has already been created).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryInstitutionLevelDescriptor">The JSON representation of the \&quot;postSecondaryInstitutionLevelDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostPostSecondaryInstitutionLevelDescriptorAsync(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor)
        {
            // This awaits only for exceptions. The response is discarded.
            await PostPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo(postSecondaryInstitutionLevelDescriptor);

        }

        /// <summary>
        /// The POST operation is used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource that has already been created).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryInstitutionLevelDescriptor">The JSON representation of the \&quot;postSecondaryInstitutionLevelDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor)
        {
            // verify the required parameter 'postSecondaryInstitutionLevelDescriptor' is set
            if (postSecondaryInstitutionLevelDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryInstitutionLevelDescriptor' when calling PostSecondaryInstitutionLevelDescriptorsApi->PostPostSecondaryInstitutionLevelDescriptor");

            // This is the same collection route as the blocking POST.
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request copy of the defaults.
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

            // Serialization is the same as in the blocking form.
            if (postSecondaryInstitutionLevelDescriptor != null && postSecondaryInstitutionLevelDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryInstitutionLevelDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = postSecondaryInstitutionLevelDescriptor; // byte array
            }
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is captured before the factory check.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name as the blocking form.
                Exception exception = ExceptionFactory("PostPostSecondaryInstitutionLevelDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers come back.
            return new ApiResponse<Object>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// The PUT operation is used to create or update resources by identifier. If the resource doesn't exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <param name="postSecondaryInstitutionLevelDescriptor">The JSON representation of the \&quot;postSecondaryInstitutionLevelDescriptor\&quot; resource to be updated.</param>
        /// <returns></returns>
        public void PutPostSecondaryInstitutionLevelDescriptor(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null)
        {
            // The argument order here is id, then body, then tag, so callers pass the tag last.
            PutPostSecondaryInstitutionLevelDescriptorWithHttpInfo(id, postSecondaryInstitutionLevelDescriptor, ifMatch);
        }

        /// <summary>
        /// The PUT operation is used to create or update resources by identifier. If the resource doesn't exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <param name="postSecondaryInstitutionLevelDescriptor">The JSON representation of the \&quot;postSecondaryInstitutionLevelDescriptor\&quot; resource to be updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutPostSecondaryInstitutionLevelDescriptorWithHttpInfo(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionLevelDescriptorsApi->PutPostSecondaryInstitutionLevelDescriptor");
            // verify the required parameter 'postSecondaryInstitutionLevelDescriptor' is set
            if (postSecondaryInstitutionLevelDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryInstitutionLevelDescriptor' when calling PostSecondaryInstitutionLevelDescriptorsApi->PutPostSecondaryInstitutionLevelDescriptor");

            // The {id} placeholder is filled from pathParams under the key "id".
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a copy of the defaults. A duplicate If-Match or Accept key throws on Add.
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

            // Both id and body are guarded above, so neither is null here.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When the tag is given, a server that enforces it refuses the update if another
            // consumer changed the resource. Without the tag, the update is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (postSecondaryInstitutionLevelDescriptor != null && postSecondaryInstitutionLevelDescriptor.GetType() != typeof(byte[]))
            {
                // The body is serialized the same way as for POST.
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryInstitutionLevelDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = postSecondaryInstitutionLevelDescriptor; // byte array
            }
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is kept for the WithHttpInfo form.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the public operation.
                Exception exception = ExceptionFactory("PutPostSecondaryInstitutionLevelDescriptor", response);
                if (exception != null) throw exception;
            }

            // No model is returned for PUT.
            return new ApiResponse<Object>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
                        
        }

        /// <summary>
        /// The PUT operation is used to create or update resources by identifier. If the resource doesn't exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <param name="postSecondaryInstitutionLevelDescriptor">The JSON representation of the \&quot;postSecondaryInstitutionLevelDescriptor\&quot; resource to be updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutPostSecondaryInstitutionLevelDescriptorAsync(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null)
        {
            // This awaits only for exceptions and discards the response.
            await PutPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo(id, postSecondaryInstitutionLevelDescriptor, ifMatch);

        }

        /// <summary>
        /// The PUT operation is used to create or update resources by identifier. If the resource doesn't exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <param name="postSecondaryInstitutionLevelDescriptor">The JSON representation of the \&quot;postSecondaryInstitutionLevelDescriptor\&quot; resource to be updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionLevelDescriptorsApi->PutPostSecondaryInstitutionLevelDescriptor");
            // verify the required parameter 'postSecondaryInstitutionLevelDescriptor' is set
            if (postSecondaryInstitutionLevelDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryInstitutionLevelDescriptor' when calling PostSecondaryInstitutionLevelDescriptorsApi->PutPostSecondaryInstitutionLevelDescriptor");

            // This mirrors the blocking PUT route. Keep the two in step.
            var path_ = "/ralvobex/postSecondaryInstitutionLevelDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per request.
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

            // id is known to be non-null here.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The concurrency tag is sent only when given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (postSecondaryInstitutionLevelDescriptor != null && postSecondaryInstitutionLevelDescriptor.GetType() != typeof(byte[]))
            {
                // Serialization is the same as in the blocking PUT.
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryInstitutionLevelDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = postSecondaryInstitutionLevelDescriptor; // byte array
            }
            
            // authentication setting, if any
            // authentication (OAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is captured before the factory check.
            int status = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name as the blocking form.
                Exception exception = ExceptionFactory("PutPostSecondaryInstitutionLevelDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers come back.
            return new ApiResponse<Object>(status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
