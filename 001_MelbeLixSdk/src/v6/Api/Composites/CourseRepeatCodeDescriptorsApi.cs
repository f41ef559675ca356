using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class CourseRepeatCodeDescriptorsApi : ICourseRepeatCodeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Starts as a factory that returns null for every response, so no call throws for an HTTP
        /// error until a constructor assigns the configured default factory.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CourseRepeatCodeDescriptorsApi"/> class
        /// using a base path
        /// </summary>
        /// <param name="basePath">The base path of the API</param>
        /// <returns></returns>
        public CourseRepeatCodeDescriptorsApi(String basePath)
        {
            // Builds a private Configuration holding only the base path, so headers and tokens set
            // on Configuration.Default do not apply to this instance.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            // Without this assignment, the field initializer's null-returning factory would stay
            // in place and failed responses would come back as ordinary results.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CourseRepeatCodeDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public CourseRepeatCodeDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument binds to the shared Configuration.Default. Header or token changes
            // made through this instance then reach every other client using that default, and the
            // reverse.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            
            // Assigned after Configuration for the same reason as the other constructor: it
            // replaces the factory that never throws.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestSharp client, not from a Configuration property, so it
            // reports where requests are actually sent.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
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
                // Checked on every read, because each call site invokes the factory once and
                // throws only the single exception it returns. A combined delegate would silently
                // drop all results but the last, so it is refused here instead.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This is raised at the point of use, not at assignment, so a multicast
                    // delegate is accepted by the setter and fails on the next API call.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }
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
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it, so later
            // AddDefaultHeader calls show through this view.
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
            // Writes to the Configuration, so with the shared default this header goes out from
            // every client built on it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        
        /// <summary>
        /// Deletes an existing resource using the resource identifier.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteCourseRepeatCodeDescriptorById (string id, string ifMatch = null)
        {
             // The response wrapper is discarded, so status and headers are lost. Errors surface
             // only through ExceptionFactory.
             DeleteCourseRepeatCodeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>MelbeLix.Sdk.Client.ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCourseRepeatCodeDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CourseRepeatCodeDescriptorsApi->DeleteCourseRepeatCodeDescriptorById");

            var path_ = "/ralvobex/courseRepeatCodeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers into a per-call dictionary, so the additions
            // below never change the Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            // The DELETE sends no body, but a content type is still selected because CallApi takes
            // one on every request.
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            // Dictionary.Add throws ArgumentException if the default headers already contain
            // "Accept".
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The null check repeats the guard above and is always true here. The {id} placeholder
            // in path_ is filled from this entry.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Omitted when null, so the delete is unconditional. Add throws if a default
            // "If-Match" header exists.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization default header. With a null or empty
                // token, whatever default Authorization header exists is sent unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The status is captured before the factory runs, so the returned wrapper carries it
            // even for non-success codes the factory lets through.
            int statusCode = (int) response.StatusCode;

            // Whether a 4xx or 5xx response throws is decided only by the factory. A null factory,
            // or one returning null, yields a normal return for any status.
            if (ExceptionFactory != null)
            {
                // The operation name passed here should match the public method name, since the
                // factory can use it in its message.
                Exception exception = ExceptionFactory("DeleteCourseRepeatCodeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name. A DELETE returns no data, so Data is always null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <summary>
        /// Deletes an existing resource using the resource identifier.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteCourseRepeatCodeDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // Awaited only to propagate exceptions; the wrapper is dropped as in the blocking
             // form.
             await DeleteCourseRepeatCodeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of MelbeLix.Sdk.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCourseRepeatCodeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CourseRepeatCodeDescriptorsApi->DeleteCourseRepeatCodeDescriptorById");

            var path_ = "/ralvobex/courseRepeatCodeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults, as in the blocking form, so concurrent async calls do
            // not share one header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites a default Authorization header only when a token is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Same handling as the blocking delete; this method must stay in step with it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCourseRepeatCodeDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ordering of results is by change version. Do not specify a URL for the next page of deleted resources, instead use the &#x60;offset&#x60; and &#x60;limit&#x60; query string parameters in order to page through the results.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete> DeletesCourseRepeatCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only Data. A Total-Count header requested with totalCount is reachable only
             // through the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>> localVarResponse = DeletesCourseRepeatCodeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ordering of results is by change version. Do not specify a URL for the next page of deleted resources, instead use the &#x60;offset&#x60; and &#x60;limit&#x60; query string parameters in order to page through the results.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>MelbeLix.Sdk.Client.ApiResponse of List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete> > DeletesCourseRepeatCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This route has no path parameters, so pathParams stays empty.
            var path_ = "/ralvobex/courseRepeatCodeDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Each filter is sent only when non-null, so the server's own defaults for paging and
            // change range apply to omitted values. The empty first argument means no collection
            // format is applied.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are passed through as given. The range is not
            // checked on the client, for example min 500 with max 100.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is still sent as totalCount=false; only null leaves the parameter out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header, not a query value. Add throws if the defaults already hold
            // "Snapshot-Identifier".
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourseRepeatCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The deserialized list comes from the response body. The cast assumes Deserialize
            // returns this list type or null.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ordering of results is by change version. Do not specify a URL for the next page of deleted resources, instead use the &#x60;offset&#x60; and &#x60;limit&#x60; query string parameters in order to page through the results.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>> DeletesCourseRepeatCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only Data, so response headers such as Total-Count are dropped.
             ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>> localVarResponse = await DeletesCourseRepeatCodeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ordering of results is by change version. Do not specify a URL for the next page of deleted resources, instead use the &#x60;offset&#x60; and &#x60;limit&#x60; query string parameters in order to page through the results.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>Task of MelbeLix.Sdk.Client.ApiResponse (List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>>> DeletesCourseRepeatCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/courseRepeatCodeDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Same query rules as the blocking deletes call: null values are left out, and the
            // values are sent unchecked.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourseRepeatCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Must match the blocking form's result type so both forms decode the same payload.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves resources using optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="courseRepeatCodeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>List&lt;RalvoBexCourseRepeatCodeDescriptor&gt;</returns>
        public List<RalvoBexCourseRepeatCodeDescriptor> GetCourseRepeatCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseRepeatCodeDescriptorId = null, string snapshotIdentifier = null)
        {
             // Returns Data only; use the WithHttpInfo form to read paging headers.
             ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>> localVarResponse = GetCourseRepeatCodeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseRepeatCodeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves resources using optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="courseRepeatCodeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>MelbeLix.Sdk.Client.ApiResponse of List&lt;RalvoBexCourseRepeatCodeDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<RalvoBexCourseRepeatCodeDescriptor> > GetCourseRepeatCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseRepeatCodeDescriptorId = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/courseRepeatCodeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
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
            // courseRepeatCodeDescriptorId filters as a query value, unlike the string id used as
            // a path segment by the by-id calls.
            if (courseRepeatCodeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseRepeatCodeDescriptorId", courseRepeatCodeDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseRepeatCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // An empty result set deserializes from the body as given. A 304 or other bodiless
            // response that the factory lets through leaves Data as whatever Deserialize produces
            // for no content.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourseRepeatCodeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseRepeatCodeDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves resources using optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="courseRepeatCodeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCourseRepeatCodeDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCourseRepeatCodeDescriptor>> GetCourseRepeatCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseRepeatCodeDescriptorId = null, string snapshotIdentifier = null)
        {
             // Async mirror of the filtered list call; Data only.
             ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>> localVarResponse = await GetCourseRepeatCodeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseRepeatCodeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves resources using optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="courseRepeatCodeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>Task of MelbeLix.Sdk.Client.ApiResponse (List<RalvoBexCourseRepeatCodeDescriptor>)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>>> GetCourseRepeatCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseRepeatCodeDescriptorId = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/courseRepeatCodeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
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
            // Added as a query filter, as in the blocking list call.
            if (courseRepeatCodeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseRepeatCodeDescriptorId", courseRepeatCodeDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseRepeatCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourseRepeatCodeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseRepeatCodeDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (ID).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>RalvoBexCourseRepeatCodeDescriptor</returns>
        public RalvoBexCourseRepeatCodeDescriptor GetCourseRepeatCodeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns Data only, so a fresh ETag in the response headers is unavailable here. Use
             // the WithHttpInfo form to keep it for later If-None-Match or If-Match use.
             ApiResponse<RalvoBexCourseRepeatCodeDescriptor> localVarResponse = GetCourseRepeatCodeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (ID).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>MelbeLix.Sdk.Client.ApiResponse of RalvoBexCourseRepeatCodeDescriptor</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexCourseRepeatCodeDescriptor> GetCourseRepeatCodeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CourseRepeatCodeDescriptorsApi->GetCourseRepeatCodeDescriptorsById");

            var path_ = "/ralvobex/courseRepeatCodeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given. A matching value lets the server answer without a body;
            // whether that reaches the caller depends on ExceptionFactory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Dictionary.Add, so a default header of either name makes
            // this call throw before sending.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseRepeatCodeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Headers are returned so the caller can read the ETag for the conditional delete and
            // put calls.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexCourseRepeatCodeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourseRepeatCodeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseRepeatCodeDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (ID).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>Task of RalvoBexCourseRepeatCodeDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexCourseRepeatCodeDescriptor> GetCourseRepeatCodeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Async mirror; Data only.
             ApiResponse<RalvoBexCourseRepeatCodeDescriptor> localVarResponse = await GetCourseRepeatCodeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (ID).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>Task of MelbeLix.Sdk.Client.ApiResponse (RalvoBexCourseRepeatCodeDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCourseRepeatCodeDescriptor>> GetCourseRepeatCodeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CourseRepeatCodeDescriptorsApi->GetCourseRepeatCodeDescriptorsById");

            var path_ = "/ralvobex/courseRepeatCodeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same conditional-get header as the blocking form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseRepeatCodeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexCourseRepeatCodeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourseRepeatCodeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseRepeatCodeDescriptor)));
            
        }

        /// <summary>
        /// Retrieves key changes based on change version.  The ordering of results is by change version, ascending. Do not specify a URL for the next page of resources, instead use the &#x60;offset&#x60; and &#x60;limit&#x60; query string parameters in order to page through the results.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange> KeyChangesCourseRepeatCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns Data only, so Total-Count headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>> localVarResponse = KeyChangesCourseRepeatCodeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes based on change version.  The ordering of results is by change version, ascending. Do not specify a URL for the next page of resources, instead use the &#x60;offset&#x60; and &#x60;limit&#x60; query string parameters in order to page through the results.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>MelbeLix.Sdk.Client.ApiResponse of List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange> > KeyChangesCourseRepeatCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same parameter set as the deletes feed, on the keyChanges route.
            var path_ = "/ralvobex/courseRepeatCodeDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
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
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCourseRepeatCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns this list type or null.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes based on change version.  The ordering of results is by change version, ascending. Do not specify a URL for the next page of resources, instead use the &#x60;offset&#x60; and &#x60;limit&#x60; query string parameters in order to page through the results.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>> KeyChangesCourseRepeatCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Async mirror; Data only.
             ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>> localVarResponse = await KeyChangesCourseRepeatCodeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes based on change version.  The ordering of results is by change version, ascending. Do not specify a URL for the next page of resources, instead use the &#x60;offset&#x60; and &#x60;limit&#x60; query string parameters in order to page through the results.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If specified, indicates the expected database snapshot identifier for concurrency control. (optional)</param>
        /// <returns>Task of MelbeLix.Sdk.Client.ApiResponse (List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>>> KeyChangesCourseRepeatCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/courseRepeatCodeDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Null values are omitted and the rest are sent unchecked, as in the other feeds.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCourseRepeatCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseRepeatCodeDescriptor">The JSON representation of the &#x60;RalvoBexCourseRepeatCodeDescriptor&#x60; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostCourseRepeatCodeDescriptor (RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor)
        {
             // Discards the response, including any Location or ETag headers the server returns
             // after an upsert.
             PostCourseRepeatCodeDescriptorWithHttpInfo(courseRepeatCodeDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseRepeatCodeDescriptor">The JSON representation of the &#x60;RalvoBexCourseRepeatCodeDescriptor&#x60; resource to be created or updated.</param>
        /// <returns>MelbeLix.Sdk.Client.ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostCourseRepeatCodeDescriptorWithHttpInfo (RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor)
        {
            // verify the required parameter 'courseRepeatCodeDescriptor' is set
            if (courseRepeatCodeDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'courseRepeatCodeDescriptor' when calling CourseRepeatCodeDescriptorsApi->PostCourseRepeatCodeDescriptor");

            // POST targets the collection; whether it creates or updates is chosen by the server
            // from the natural key in the body.
            var path_ = "/ralvobex/courseRepeatCodeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The null guard above makes the first test always true. The declared parameter type
            // cannot be byte[], so this branch always serializes.
            if (courseRepeatCodeDescriptor != null && courseRepeatCodeDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized through the ApiClient, so the JSON shape follows its serializer
                // settings.
                postBody = this.Configuration.ApiClient.Serialize(courseRepeatCodeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = courseRepeatCodeDescriptor; // byte array
            }

            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites a default Authorization header only when a token is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCourseRepeatCodeDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is decoded for a POST, so Data is null and only the status and headers carry
            // information.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseRepeatCodeDescriptor">The JSON representation of the &#x60;RalvoBexCourseRepeatCodeDescriptor&#x60; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostCourseRepeatCodeDescriptorAsync (RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor)
        {
             // Awaited only so exceptions propagate.
             await PostCourseRepeatCodeDescriptorAsyncWithHttpInfo(courseRepeatCodeDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseRepeatCodeDescriptor">The JSON representation of the &#x60;RalvoBexCourseRepeatCodeDescriptor&#x60; resource to be created or updated.</param>
        /// <returns>Task of MelbeLix.Sdk.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCourseRepeatCodeDescriptorAsyncWithHttpInfo (RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor)
        {
            // verify the required parameter 'courseRepeatCodeDescriptor' is set
            if (courseRepeatCodeDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'courseRepeatCodeDescriptor' when calling CourseRepeatCodeDescriptorsApi->PostCourseRepeatCodeDescriptor");

            var path_ = "/ralvobex/courseRepeatCodeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Same serialize path as the blocking post.
            if (courseRepeatCodeDescriptor != null && courseRepeatCodeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(courseRepeatCodeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = courseRepeatCodeDescriptor; // byte array
            }

            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCourseRepeatCodeDescriptor", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="courseRepeatCodeDescriptor">The JSON representation of the &#x60;RalvoBexCourseRepeatCodeDescriptor&#x60; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutCourseRepeatCodeDescriptor (string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null)
        {
             // Discards the response, including the new ETag needed for a further conditional
             // update.
             PutCourseRepeatCodeDescriptorWithHttpInfo(id, courseRepeatCodeDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="courseRepeatCodeDescriptor">The JSON representation of the &#x60;RalvoBexCourseRepeatCodeDescriptor&#x60; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>MelbeLix.Sdk.Client.ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutCourseRepeatCodeDescriptorWithHttpInfo (string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CourseRepeatCodeDescriptorsApi->PutCourseRepeatCodeDescriptor");
            // verify the required parameter 'courseRepeatCodeDescriptor' is set
            if (courseRepeatCodeDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'courseRepeatCodeDescriptor' when calling CourseRepeatCodeDescriptorsApi->PutCourseRepeatCodeDescriptor");

            // PUT addresses one resource by id, unlike POST, which matches on the natural key.
            var path_ = "/ralvobex/courseRepeatCodeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Always taken here because id was checked for null above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without ifMatch the update is unconditional. Add throws if a default "If-Match"
            // header exists.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Always serializes, as in the post: the body was checked for null and cannot be
            // byte[].
            if (courseRepeatCodeDescriptor != null && courseRepeatCodeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(courseRepeatCodeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = courseRepeatCodeDescriptor; // byte array
            }

            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCourseRepeatCodeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null; read the status and headers for the outcome.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="courseRepeatCodeDescriptor">The JSON representation of the &#x60;RalvoBexCourseRepeatCodeDescriptor&#x60; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutCourseRepeatCodeDescriptorAsync (string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null)
        {
             // Awaited only so exceptions propagate.
             await PutCourseRepeatCodeDescriptorAsyncWithHttpInfo(id, courseRepeatCodeDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="courseRepeatCodeDescriptor">The JSON representation of the &#x60;RalvoBexCourseRepeatCodeDescriptor&#x60; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of MelbeLix.Sdk.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCourseRepeatCodeDescriptorAsyncWithHttpInfo (string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CourseRepeatCodeDescriptorsApi->PutCourseRepeatCodeDescriptor");
            // verify the required parameter 'courseRepeatCodeDescriptor' is set
            if (courseRepeatCodeDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'courseRepeatCodeDescriptor' when calling CourseRepeatCodeDescriptorsApi->PutCourseRepeatCodeDescriptor");

            var path_ = "/ralvobex/courseRepeatCodeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var contentTypes = new String[] {
                "application/json"
            };
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            var accepts = new String[] 
            {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same optional If-Match rule as the blocking put.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (courseRepeatCodeDescriptor != null && courseRepeatCodeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(courseRepeatCodeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = courseRepeatCodeDescriptor; // byte array
            }

            // authentication (oauthClient) required
            // bearer token authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCourseRepeatCodeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Must stay in step with the blocking put's result.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
    }
}
