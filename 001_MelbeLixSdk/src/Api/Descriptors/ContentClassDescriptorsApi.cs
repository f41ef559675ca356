using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class ContentClassDescriptorsApi : IContentClassDescriptorsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Starts as a factory that always returns null, so no response is turned into an exception
        /// until a real factory is assigned. Both constructors replace it.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentClassDescriptorsApi"/> class
        /// using a base path
        /// </summary>
        /// <param name="basePath">The base path of the API</param>
        public ContentClassDescriptorsApi(String basePath)
        {
            // Each instance built from a base path gets its own Configuration, so its headers and
            // access token are not shared with other clients.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
           this.ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentClassDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public ContentClassDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // Without an argument the shared Configuration.Default is used. Headers or tokens
            // added to it later apply to every client built this way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            this.ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the underlying RestClient, not from Configuration.BasePath.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the exception Factory
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate returns only the last handler's result, so earlier
                // handlers' exceptions would be silently lost. The getter rejects such a delegate
                // on every read, including the reads made inside each API call.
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
        /// <value>Dictionary of HTTP header</value>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it, so headers
            // added to the configuration later show up in this view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name</param>
        /// <param name="value">Header field value</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed as a result of the \&quot;GET\&quot; operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="ifMatch">Specifies the version of the resource to be deleted. If this does not match the current resource version then the service should not perform the delete but should return with a 412 response code.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteContentClassDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContentClassDescriptorsApi->DeleteContentClassDescriptorById");

            var path = "/ralvobex/contentClassDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configuration's default headers so per-call headers never change the
            // shared dictionary. Dictionary.Add throws ArgumentException if a default header
            // already uses a key this method adds with Add (Accept, If-Match).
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

            // A null id was already rejected above, so this guard always passes here. The value is
            // substituted into the {id} placeholder of the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given. A stale version makes the service answer 412 instead of
            // deleting.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization default header instead of throwing on a
                // duplicate. A null or empty token sends no Authorization header at all.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            // The getter throws InvalidOperationException for a multicast factory. A null factory
            // means no status code, including error statuses, is ever turned into an exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteContentClassDescriptorById", response);
                if (exception != null) throw exception;
            }

    

            // ToDictionary throws ArgumentException if the response repeats a header name. Delete
            // has no body, so Data is always null.
            return new ApiResponse<Object>(
                (int)StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed as a result of the \&quot;GET\&quot; operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="ifMatch">Specifies the version of the resource to be deleted. If this does not match the current resource version then the service should not perform the delete but should return with a 412 response code.  (optional)</param>
        /// <returns>void</returns>
        public async System.Threading.Tasks.Task DeleteContentClassDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded. Callers who need the status code or headers must call
             // the WithHttpInfo form.
             await DeleteContentClassDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed as a result of the \&quot;GET\&quot; operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="ifMatch">Specifies the version of the resource to be deleted. If this does not match the current resource version then the service should not perform the delete but should return with a 412 response code.  (optional)</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteContentClassDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContentClassDescriptorsApi->DeleteContentClassDescriptorById");

            // Same request building as the synchronous delete. The two must be kept in step when
            // either changes.
            var path = "/ralvobex/contentClassDescriptors/{id}";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header. It is skipped when the token is
                // null or empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            // A null factory lets failed responses return normally, with only the status code to
            // show the failure.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteContentClassDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Throws ArgumentException on a repeated response header name. Data is always null.
            return new ApiResponse<Object>(
                (int) StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexContentClassDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexContentClassDescriptorDelete> DeletesContentClassDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so the Total-Count header requested with totalCount=true is
             // lost. Use the WithHttpInfo form to read it.
             ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorDelete>> localVarResponse = DeletesContentClassDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexContentClassDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexContentClassDescriptorDelete> > DeletesContentClassDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/contentClassDescriptors/deletes";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null parameters are left out of the query, so the service's own defaults apply
            // (offset 0, limit 25 per the parameter docs). For example, offset=50 with limit=25
            // asks for items 51 through 75.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The window is exclusive at the minimum and inclusive at the maximum. min=100 and
            // max=200 covers versions 101 to 200, so the next window can start with min=200
            // without repeating or skipping a version.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // When true, the count comes back in the Total-Count response header, not in the body.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot is requested through a header, not the query string. Add throws if the
            // default headers already contain Use-Snapshot.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header. A null or empty token sends none.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            // Without a factory, an error response falls through to deserialization below.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesContentClassDescriptors", response);
                if (exception != null) throw exception;
            }

    

            // The body is deserialized as a list of deletion records. Headers, including
            // Total-Count, stay available in the returned ApiResponse.
            return new ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorDelete>>(
                (int)StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexContentClassDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexContentClassDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexContentClassDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContentClassDescriptorDelete>> DeletesContentClassDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned. Headers such as Total-Count are dropped.
             ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorDelete>> localVarResponse = await DeletesContentClassDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexContentClassDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorDelete>>> DeletesContentClassDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/contentClassDescriptors/deletes";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null parameters are omitted so server defaults apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Exclusive minimum, inclusive maximum, as in the synchronous form.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header, not query. Add throws if the default headers already contain Use-Snapshot.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesContentClassDescriptors", response);
                if (exception != null) throw exception;
            }

            // Throws ArgumentException on a repeated response header name.
            return new ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorDelete>>(
                (int) StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                  (List<TrackedChangesRalvoBexContentClassDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexContentClassDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources by using resource identifier properties as search parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Results from previous query to use in order to access next page (optional)</param>
        /// <param name="pageSize">Indicates the subset of items to be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue">The codeValue for the ContentClassDescriptor. (optional)</param>
        /// <param name="description">The description of the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the ContentClassDescriptor. (optional)</param>
        /// <param name="id">The identifier of the ContentClassDescriptor. (optional)</param>
        /// <param name="_namespace">Namespace for the ContentClassDescriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the ContentClassDescriptor. (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>List&lt;RalvoBexContentClassDescriptor&gt;</returns>
        public List<RalvoBexContentClassDescriptor> GetContentClassDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Only Data is returned. Read Total-Count through the WithHttpInfo form.
             ApiResponse<List<RalvoBexContentClassDescriptor>> localVarResponse = GetContentClassDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources by using resource identifier properties as search parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Results from previous query to use in order to access next page (optional)</param>
        /// <param name="pageSize">Indicates the subset of items to be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue">The codeValue for the ContentClassDescriptor. (optional)</param>
        /// <param name="description">The description of the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the ContentClassDescriptor. (optional)</param>
        /// <param name="id">The identifier of the ContentClassDescriptor. (optional)</param>
        /// <param name="_namespace">Namespace for the ContentClassDescriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the ContentClassDescriptor. (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexContentClassDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexContentClassDescriptor> > GetContentClassDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/contentClassDescriptors";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Every filter is sent only when non-null, so a null filter means no restriction on
            // that field.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The pageToken comes from a previous query's results and is passed through unchanged.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Same window rule as the other calls: the minimum is exclusive and the maximum
            // inclusive.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Date formatting for the query string is left to ParameterToKeyValuePairs.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter carries a leading underscore because namespace is a keyword, but
            // the query key must stay "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Add throws if the default headers already contain Use-Snapshot.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header. It is skipped for a null or empty
                // token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetContentClassDescriptors", response);
                if (exception != null) throw exception;
            }

    

            // Deserialized as a list. The status code and headers are returned alongside it.
            return new ApiResponse<List<RalvoBexContentClassDescriptor>>(
                (int)StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexContentClassDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexContentClassDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources by using resource identifier properties as search parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Results from previous query to use in order to access next page (optional)</param>
        /// <param name="pageSize">Indicates the subset of items to be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue">The codeValue for the ContentClassDescriptor. (optional)</param>
        /// <param name="description">The description of the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the ContentClassDescriptor. (optional)</param>
        /// <param name="id">The identifier of the ContentClassDescriptor. (optional)</param>
        /// <param name="_namespace">Namespace for the ContentClassDescriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the ContentClassDescriptor. (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexContentClassDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexContentClassDescriptor>> GetContentClassDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Only Data is returned.
             ApiResponse<List<RalvoBexContentClassDescriptor>> localVarResponse = await GetContentClassDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources by using resource identifier properties as search parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Results from previous query to use in order to access next page (optional)</param>
        /// <param name="pageSize">Indicates the subset of items to be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue">The codeValue for the ContentClassDescriptor. (optional)</param>
        /// <param name="description">The description of the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the ContentClassDescriptor. (optional)</param>
        /// <param name="id">The identifier of the ContentClassDescriptor. (optional)</param>
        /// <param name="_namespace">Namespace for the ContentClassDescriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the ContentClassDescriptor. (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexContentClassDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexContentClassDescriptor>>> GetContentClassDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/contentClassDescriptors";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Filters are omitted when null. This must match the synchronous form key for key.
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
            // The query key is "namespace", not the C# parameter name.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Header, not query.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetContentClassDescriptors", response);
                if (exception != null) throw exception;
            }

            // Throws ArgumentException on a repeated response header name.
            return new ApiResponse<List<RalvoBexContentClassDescriptor>>(
                (int) StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                  (List<RalvoBexContentClassDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexContentClassDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (&#39;id&#39;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="ifNoneMatch">Specifies the version of the resource being requested. If this matches the current resource version then the server &gt; should return a 304 or NOT MODIFIED response stating that the client cache is still valid.  Should be either NULL on first request or fed from HTTP ETag response Header  (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>RalvoBexContentClassDescriptor</returns>
        public RalvoBexContentClassDescriptor GetContentClassDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so a caller using ifNoneMatch cannot see a 304 status here.
             // Use the WithHttpInfo form to check the status code.
             ApiResponse<RalvoBexContentClassDescriptor> localVarResponse = GetContentClassDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (&#39;id&#39;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="ifNoneMatch">Specifies the version of the resource being requested. If this matches the current resource version then the server &gt; should return a 304 or NOT MODIFIED response stating that the client cache is still valid.  Should be either NULL on first request or fed from HTTP ETag response Header  (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>ApiResponse of RalvoBexContentClassDescriptor</returns>
        public ApiResponse< RalvoBexContentClassDescriptor > GetContentClassDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContentClassDescriptorsApi->GetContentClassDescriptorsById");

            var path = "/ralvobex/contentClassDescriptors/{id}";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Put into the {id} path segment. The id documentation requires it to be URI-encoded.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Pass the ETag from an earlier response. On a match the service can answer 304, and
            // the status code in ApiResponse shows it.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Add throws if the default headers already contain Use-Snapshot.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetContentClassDescriptorsById", response);
                if (exception != null) throw exception;
            }

    

            // Deserialized as a single resource, not a list.
            return new ApiResponse<RalvoBexContentClassDescriptor>(
                (int)StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexContentClassDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexContentClassDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (&#39;id&#39;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="ifNoneMatch">Specifies the version of the resource being requested. If this matches the current resource version then the server &gt; should return a 304 or NOT MODIFIED response stating that the client cache is still valid.  Should be either NULL on first request or fed from HTTP ETag response Header  (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of RalvoBexContentClassDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexContentClassDescriptor> GetContentClassDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so a 304 status is not visible here.
             ApiResponse<RalvoBexContentClassDescriptor> localVarResponse = await GetContentClassDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (&#39;id&#39;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="ifNoneMatch">Specifies the version of the resource being requested. If this matches the current resource version then the server &gt; should return a 304 or NOT MODIFIED response stating that the client cache is still valid.  Should be either NULL on first request or fed from HTTP ETag response Header  (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexContentClassDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexContentClassDescriptor>> GetContentClassDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContentClassDescriptorsApi->GetContentClassDescriptorsById");

            var path = "/ralvobex/contentClassDescriptors/{id}";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Path segment, as in the synchronous form.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // ETag from an earlier response, sent as If-None-Match.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetContentClassDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Throws ArgumentException on a repeated response header name.
            return new ApiResponse<RalvoBexContentClassDescriptor>(
                (int) StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                  (RalvoBexContentClassDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexContentClassDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a segmented collection of resources ordered by the &#39;id&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions (optional, default to 5)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (optional)</param>
        /// <param name="codeValue">The codeValue for the ContentClassDescriptor. (optional)</param>
        /// <param name="description">The description of the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the ContentClassDescriptor. (optional)</param>
        /// <param name="id">The identifier of the ContentClassDescriptor. (optional)</param>
        /// <param name="_namespace">Namespace for the ContentClassDescriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the ContentClassDescriptor. (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetContentClassDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Only Data is returned.
             ApiResponse<InlineResponse200> localVarResponse = GetContentClassDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a segmented collection of resources ordered by the &#39;id&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions (optional, default to 5)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (optional)</param>
        /// <param name="codeValue">The codeValue for the ContentClassDescriptor. (optional)</param>
        /// <param name="description">The description of the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the ContentClassDescriptor. (optional)</param>
        /// <param name="id">The identifier of the ContentClassDescriptor. (optional)</param>
        /// <param name="_namespace">Namespace for the ContentClassDescriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the ContentClassDescriptor. (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< InlineResponse200 > GetContentClassDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/contentClassDescriptors/partitions";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Number of partitions. When null the service default applies (5 per the parameter
            // docs).
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The docs for this call do not state whether the bounds are inclusive or exclusive.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The query key is "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Add throws if the default headers already contain Use-Snapshot.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetContentClassDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

    

            // Deserialized into InlineResponse200, not a list.
            return new ApiResponse<InlineResponse200>(
                (int)StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves a segmented collection of resources ordered by the &#39;id&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions (optional, default to 5)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (optional)</param>
        /// <param name="codeValue">The codeValue for the ContentClassDescriptor. (optional)</param>
        /// <param name="description">The description of the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the ContentClassDescriptor. (optional)</param>
        /// <param name="id">The identifier of the ContentClassDescriptor. (optional)</param>
        /// <param name="_namespace">Namespace for the ContentClassDescriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the ContentClassDescriptor. (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetContentClassDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Only Data is returned.
             ApiResponse<InlineResponse200> localVarResponse = await GetContentClassDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a segmented collection of resources ordered by the &#39;id&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions (optional, default to 5)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (optional)</param>
        /// <param name="codeValue">The codeValue for the ContentClassDescriptor. (optional)</param>
        /// <param name="description">The description of the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the ContentClassDescriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the ContentClassDescriptor. (optional)</param>
        /// <param name="id">The identifier of the ContentClassDescriptor. (optional)</param>
        /// <param name="_namespace">Namespace for the ContentClassDescriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the ContentClassDescriptor. (optional)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetContentClassDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/contentClassDescriptors/partitions";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Sent only when non-null, so the service default applies.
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
            // Header, not query.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetContentClassDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // Throws ArgumentException on a repeated response header name.
            return new ApiResponse<InlineResponse200>(
                (int) StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                  (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves key changes based on version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexContentClassDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexContentClassDescriptorKeyChange> KeyChangesContentClassDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned. Total-Count needs the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>> localVarResponse = KeyChangesContentClassDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes based on version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexContentClassDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexContentClassDescriptorKeyChange> > KeyChangesContentClassDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/contentClassDescriptors/keyChanges";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Omitted when null so server defaults apply. Offset 25 with limit 25 gives the second
            // page.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Exclusive minimum, inclusive maximum. Reuse the last maxChangeVersion as the next
            // minChangeVersion.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add throws if the default headers already contain Use-Snapshot.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesContentClassDescriptors", response);
                if (exception != null) throw exception;
            }

    

            // Deserialized as a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>>(
                (int)StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes based on version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexContentClassDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>> KeyChangesContentClassDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned.
             ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>> localVarResponse = await KeyChangesContentClassDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes based on version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Allows client to use snapshot feature. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexContentClassDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>>> KeyChangesContentClassDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/contentClassDescriptors/keyChanges";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Same window rule: the minimum is exclusive and the maximum inclusive.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesContentClassDescriptors", response);
                if (exception != null) throw exception;
            }

            // Throws ArgumentException on a repeated response header name.
            return new ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>>(
                (int) StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                  (List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The Create or Update operation is to support legacy data integrations. It is recommended to utilize POST and PUT for create and update operations in all other integration scenarios. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="contentClassDescriptor">The JSON representation of the \&quot;ContentClassDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostContentClassDescriptorWithHttpInfo (RalvoBexContentClassDescriptor contentClassDescriptor)
        {
            // verify the required parameter 'contentClassDescriptor' is set
            if (contentClassDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'contentClassDescriptor' when calling ContentClassDescriptorsApi->PostContentClassDescriptor");

            // Posts to the collection path with no id. Whether this creates or updates is decided
            // by the resource's natural key values.
            var path = "/ralvobex/contentClassDescriptors";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (contentClassDescriptor != null && contentClassDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to a JSON string before the call, and that string is
                // sent as the body.
                postBody = this.Configuration.ApiClient.Serialize(contentClassDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = contentClassDescriptor; // byte array
            }

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            // Without a factory, a rejected create or update returns normally, and only the status
            // code shows the failure.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostContentClassDescriptor", response);
                if (exception != null) throw exception;
            }

    

            // No body is read back, so Data is always null.
            return new ApiResponse<Object>(
                (int)StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The Create or Update operation is to support legacy data integrations. It is recommended to utilize POST and PUT for create and update operations in all other integration scenarios. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="contentClassDescriptor">The JSON representation of the \&quot;ContentClassDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>void</returns>
        public async System.Threading.Tasks.Task PostContentClassDescriptorAsync (RalvoBexContentClassDescriptor contentClassDescriptor)
        {
             // The ApiResponse is discarded. Status and headers need the WithHttpInfo form.
             await PostContentClassDescriptorAsyncWithHttpInfo(contentClassDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The Create or Update operation is to support legacy data integrations. It is recommended to utilize POST and PUT for create and update operations in all other integration scenarios. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="contentClassDescriptor">The JSON representation of the \&quot;ContentClassDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostContentClassDescriptorAsyncWithHttpInfo (RalvoBexContentClassDescriptor contentClassDescriptor)
        {
            // verify the required parameter 'contentClassDescriptor' is set
            if (contentClassDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'contentClassDescriptor' when calling ContentClassDescriptorsApi->PostContentClassDescriptor");

            var path = "/ralvobex/contentClassDescriptors";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (contentClassDescriptor != null && contentClassDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized to JSON as in the synchronous form.
                postBody = this.Configuration.ApiClient.Serialize(contentClassDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = contentClassDescriptor; // byte array
            }

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostContentClassDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Throws ArgumentException on a repeated response header name.
            return new ApiResponse<Object>(
                (int) StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="contentClassDescriptor">The JSON representation of the \&quot;ContentClassDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Specifies the version of the resource to be updated. If this does not match the current resource version then the service should not perform the update but should return with a 412 response code.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutContentClassDescriptorWithHttpInfo (string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContentClassDescriptorsApi->PutContentClassDescriptor");
            // verify the required parameter 'contentClassDescriptor' is set
            if (contentClassDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'contentClassDescriptor' when calling ContentClassDescriptorsApi->PutContentClassDescriptor");

            // The target resource is chosen by the {id} path segment.
            var path = "/ralvobex/contentClassDescriptors/{id}";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-Match, a version mismatch makes the service answer 412 instead of updating.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (contentClassDescriptor != null && contentClassDescriptor.GetType() != typeof(byte[]))
            {
                // The body is the JSON-serialized model.
                postBody = this.Configuration.ApiClient.Serialize(contentClassDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = contentClassDescriptor; // byte array
            }

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutContentClassDescriptor", response);
                if (exception != null) throw exception;
            }

    

            // Data is always null.
            return new ApiResponse<Object>(
                (int)StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="contentClassDescriptor">The JSON representation of the \&quot;ContentClassDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Specifies the version of the resource to be updated. If this does not match the current resource version then the service should not perform the update but should return with a 412 response code.  (optional)</param>
        /// <returns>void</returns>
        public async System.Threading.Tasks.Task PutContentClassDescriptorAsync (string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null)
        {
             // The ApiResponse is discarded.
             await PutContentClassDescriptorAsyncWithHttpInfo(id, contentClassDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource (must be encoded for use in a URI). This is the result of a previous GET request that includes an \&quot;id\&quot; value.</param>
        /// <param name="contentClassDescriptor">The JSON representation of the \&quot;ContentClassDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Specifies the version of the resource to be updated. If this does not match the current resource version then the service should not perform the update but should return with a 412 response code.  (optional)</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutContentClassDescriptorAsyncWithHttpInfo (string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContentClassDescriptorsApi->PutContentClassDescriptor");
            // verify the required parameter 'contentClassDescriptor' is set
            if (contentClassDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'contentClassDescriptor' when calling ContentClassDescriptorsApi->PutContentClassDescriptor");

            var path = "/ralvobex/contentClassDescriptors/{id}";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same If-Match rule as the synchronous form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (contentClassDescriptor != null && contentClassDescriptor.GetType() != typeof(byte[]))
            {
                // The body is the JSON-serialized model.
                postBody = this.Configuration.ApiClient.Serialize(contentClassDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = contentClassDescriptor; // byte array
            }

            // authentication (oAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode StatusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutContentClassDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Throws ArgumentException on a repeated response header name.
            return new ApiResponse<Object>(
                (int) StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
