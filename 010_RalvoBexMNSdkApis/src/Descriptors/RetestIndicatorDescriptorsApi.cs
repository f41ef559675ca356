namespace RalvoBex.MN.Sdk.Apis.Descriptors {
    using RalvoBex.MN.Sdk.Client;
    using RalvoBex.MN.Sdk.Models.Descriptors;
    using RestSharp;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// A client for the retest indicator descriptor resource. Every operation comes in four forms:
    /// blocking and asynchronous, each either returning only the body or wrapping it in an
    /// ApiResponse with status and headers. The plain forms only forward to the WithHttpInfo forms.
    /// A change to a request therefore belongs in the two WithHttpInfo methods, and both must
    /// change together.
    /// </summary>
    public class RetestIndicatorDescriptorsApi : IRetestIndicatorDescriptorsApi, IApiAccessor {
        /// <summary>
        /// This starting handler returns null for every response, so it never raises an error. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory. Setting the property
        /// to null turns off the status check in every call, and each call then returns whatever
        /// status and body arrived.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// This builds a new Configuration of its own, so this instance does not share headers,
        /// token or client with Configuration.Default.
        /// </summary>
        public RetestIndicatorDescriptorsApi(String basePath) {
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument this instance uses the shared Configuration.Default. Any header or
        /// token later set through Configuration then applies to every other API object that uses
        /// the default as well.
        /// </summary>
        public RetestIndicatorDescriptorsApi(Configuration configuration = null) {
            if (configuration == null) {
                Configuration = Client.Configuration.Default;
            }
            else {
                Configuration = configuration;
            }

            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath() {
            // The address comes from the live RestClient and not from Configuration.BasePath, so
            // it shows the address requests will really go to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath) {
            // do nothing
        }

        /// <summary>
        /// Each request reads ApiClient, DefaultHeader and AccessToken from here when it is built.
        /// Swapping the Configuration affects only calls that start after the swap.
        /// </summary>
        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory {
            get {
                // A combined delegate would run every handler but hand back only the last one's
                // result, so an exception built by an earlier handler would be lost. The getter
                // refuses such a delegate rather than dropping exceptions without a sign.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1) {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader() {
            // The wrapper is read-only but still backed by the live dictionary. Later changes made
            // through Configuration show through it, and callers cannot add entries by this route.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value) {
            // Headers added here go into the shared Configuration, so every later call that copies
            // DefaultHeader sends them too.
            this.Configuration.AddDefaultHeader(key, value);
        }

        public void DeleteRetestIndicatorDescriptorById(string id, string ifMatch = null) {
            // The ApiResponse is discarded. Failures still come out as exceptions from
            // ExceptionFactory, and a success returns nothing.
            DeleteRetestIndicatorDescriptorByIdWithHttpInfo(id, ifMatch);
        }
        /// <summary>
        /// Sends a DELETE for one descriptor. A null id is rejected here with an ApiException
        /// carrying 400 before any request is made. The returned ApiResponse has no data, only the
        /// status and headers.
        /// </summary>
        public ApiResponse<Object> DeleteRetestIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RetestIndicatorDescriptorsApi->DeleteRetestIndicatorDescriptorById");

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The per-call header set starts as a copy of the configured defaults. Headers added
            // for this one request therefore never reach the shared Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // The id becomes the {id} segment of the resource path. It is converted to text by
            // ParameterToString.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. With it the server can refuse the delete if the
            // resource changed after the ETag was read; without it the delete is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // The Authorization header is written by indexer after the defaults were copied, so a
            // non-empty AccessToken takes the place of any Authorization default. An empty or null
            // token leaves the defaults untouched.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(resourcePath,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The operation name passed here is the key a custom factory sees. The blocking and
            // asynchronous forms pass the same name so one handler covers both.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeleteRetestIndicatorDescriptorById", response);
                if (exception != null) throw exception;
            }

            // The header values are flattened to strings with ToString. A DELETE returns no body,
            // so data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource's identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="ifMatch">Used for optimistic concurrency.  The ETag header value returned from the last &#x60;GET&#x60; of this resource will be returned here.  If the resource has been updated since it was retrieved, this call will return 412 (Precondition Failed).  (optional)</param>
        /// <returns></returns>
        public async Task DeleteRetestIndicatorDescriptorByIdAsync(string id, string ifMatch = null) {
            // Only the status check matters here; the response wrapper is dropped once the task
            // completes.
            await DeleteRetestIndicatorDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }
        /// <summary>
        /// Deletes an existing resource using the resource's identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="ifMatch">Used for optimistic concurrency.  The ETag header value returned from the last &#x60;GET&#x60; of this resource will be returned here.  If the resource has been updated since it was retrieved, this call will return 412 (Precondition Failed).  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> DeleteRetestIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RetestIndicatorDescriptorsApi->DeleteRetestIndicatorDescriptorById");

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call so overlapping asynchronous calls never share or
            // change one header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // The task is awaited before the status is read. The exception check below therefore
            // always sees a completed response.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                // The same operation name as the blocking form, so a factory cannot tell the two
                // apart.
                Exception exception = ExceptionFactory("DeleteRetestIndicatorDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="snapshotIdentifier">A client-supplied identifier of a unique snapshot which this Deletes should be a subset of.  The Deletes and its associated Key Changes APIs will return the same cohort of deleted resources when using the same snapshot identifier. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexRetestIndicatorDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete> DeletesRetestIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
            // Only the deserialized list is returned. Headers such as Total-Count are lost here,
            // so callers that need them must use the WithHttpInfo form.
            ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> localVarResponse = DeletesRetestIndicatorDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="snapshotIdentifier">A client-supplied identifier of a unique snapshot which this Deletes should be a subset of.  The Deletes and its associated Key Changes APIs will return the same cohort of deleted resources when using the same snapshot identifier. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRetestIndicatorDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // Each paging and version filter is added only when it has a value. Passing zero is
            // different from passing null: zero is sent as a value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when set. When it is left out, no Total-Count header comes
            // back, as the parameter notes say.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header and not in the query. Reads through the
            // deletes and key changes lists that use the same value see the same set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(resourcePath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeletesRetestIndicatorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is turned into a list of delete records by ApiClient.Deserialize. Status
            // and headers are kept so paging totals can be read.
            return new ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="snapshotIdentifier">A client-supplied identifier of a unique snapshot which this Deletes should be a subset of.  The Deletes and its associated Key Changes APIs will return the same cohort of deleted resources when using the same snapshot identifier. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexRetestIndicatorDescriptorDelete&gt;</returns>
        public async Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
            // The result is awaited and unwrapped. As with the blocking form, the response headers
            // are dropped.
            ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> localVarResponse = await DeletesRetestIndicatorDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="snapshotIdentifier">A client-supplied identifier of a unique snapshot which this Deletes should be a subset of.  The Deletes and its associated Key Changes APIs will return the same cohort of deleted resources when using the same snapshot identifier. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexRetestIndicatorDescriptorDelete&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>>> DeletesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // The query parameters are added in a fixed order. A null value is left out entirely
            // rather than sent empty.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot goes in a header here too, matching the blocking form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeletesRetestIndicatorDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens only after the exception check has passed. A failed status
            // therefore never reaches the list cast.
            return new ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="retestIndicatorDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to define a client-supplied identifier for a unique snapshot (optional)</param>
        /// <returns>List&lt;RalvoBexRetestIndicatorDescriptor&gt;</returns>
        public List<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null) {
            // Returns only the page of descriptors. Use the WithHttpInfo form to read Total-Count
            // or other response headers.
            ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> localVarResponse = GetRetestIndicatorDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, retestIndicatorDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="retestIndicatorDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to define a client-supplied identifier for a unique snapshot (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexRetestIndicatorDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null) {

            var resourcePath = "/ralvobex/retestIndicatorDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor id filter is an int query value. It is separate from the string id
            // used in the path by the by-id calls.
            if (retestIndicatorDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "retestIndicatorDescriptorId", retestIndicatorDescriptorId)); // query parameter
            // The snapshot identifier is sent as a header so that later page reads can be pinned
            // to the same snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(resourcePath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetRetestIndicatorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is cast from the object ApiClient.Deserialize returns. The requested type
            // and the cast must name the same list type.
            return new ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexRetestIndicatorDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRetestIndicatorDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="retestIndicatorDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to define a client-supplied identifier for a unique snapshot (optional)</param>
        /// <returns>Task of List&lt;RalvoBexRetestIndicatorDescriptor&gt;</returns>
        public async Task<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null) {
            // Awaits the full-response form and returns its data only.
            ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> localVarResponse = await GetRetestIndicatorDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, retestIndicatorDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="retestIndicatorDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to define a client-supplied identifier for a unique snapshot (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexRetestIndicatorDescriptor&gt;)</returns>
        public async Task<ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> GetRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null) {

            var resourcePath = "/ralvobex/retestIndicatorDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Added only when given, in the same position as in the blocking form.
            if (retestIndicatorDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "retestIndicatorDescriptorId", retestIndicatorDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetRetestIndicatorDescriptors", response);
                if (exception != null) throw exception;
            }

            // As in the blocking form, the list is deserialized only after the exception check has
            // passed.
            return new ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexRetestIndicatorDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRetestIndicatorDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="ifNoneMatch">Used for optimistic concurrency. The ETag header value returned from the last &#x60;GET&#x60; of this resource (or a read pass through an existing snapshot)  will be returned here.  If the resource has been changed, this read (or any read through this snapshot) will return the changed resource. If a client passes the value of a known ETag from the last &#x60;GET&#x60; of a resource, this call will return the &#x60;304 Not Modified&#x60; result code and no content, if the resource has not changed. This saves server resources and network bytes. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to define a client-supplied identifier for a unique snapshot.  This snapshot identifier can be used in subsequent read operations to ensure snapshot consistency. (optional)</param>
        /// <returns>RalvoBexRetestIndicatorDescriptor</returns>
        public RalvoBexRetestIndicatorDescriptor GetRetestIndicatorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
            // Returns just the descriptor. After a 304 from If-None-Match the data depends on how
            // ApiClient deserializes an empty body.
            ApiResponse<RalvoBexRetestIndicatorDescriptor> localVarResponse = GetRetestIndicatorDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="ifNoneMatch">Used for optimistic concurrency. The ETag header value returned from the last &#x60;GET&#x60; of this resource (or a read pass through an existing snapshot)  will be returned here.  If the resource has been changed, this read (or any read through this snapshot) will return the changed resource. If a client passes the value of a known ETag from the last &#x60;GET&#x60; of a resource, this call will return the &#x60;304 Not Modified&#x60; result code and no content, if the resource has not changed. This saves server resources and network bytes. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to define a client-supplied identifier for a unique snapshot.  This snapshot identifier can be used in subsequent read operations to ensure snapshot consistency. (optional)</param>
        /// <returns>ApiResponse of RalvoBexRetestIndicatorDescriptor</returns>
        public ApiResponse<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RetestIndicatorDescriptorsApi->GetRetestIndicatorDescriptorsById");

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // The id fills the {id} path segment.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server answer 304 with no content when the resource has not
            // changed since that ETag.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Sending the same snapshot identifier as earlier reads keeps this read consistent
            // with them.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(resourcePath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetRetestIndicatorDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The single descriptor is deserialized only after the status check has passed.
            return new ApiResponse<RalvoBexRetestIndicatorDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexRetestIndicatorDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRetestIndicatorDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="ifNoneMatch">Used for optimistic concurrency. The ETag header value returned from the last &#x60;GET&#x60; of this resource (or a read pass through an existing snapshot)  will be returned here.  If the resource has been changed, this read (or any read through this snapshot) will return the changed resource. If a client passes the value of a known ETag from the last &#x60;GET&#x60; of a resource, this call will return the &#x60;304 Not Modified&#x60; result code and no content, if the resource has not changed. This saves server resources and network bytes. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to define a client-supplied identifier for a unique snapshot.  This snapshot identifier can be used in subsequent read operations to ensure snapshot consistency. (optional)</param>
        /// <returns>Task of RalvoBexRetestIndicatorDescriptor</returns>
        public async Task<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
            // Unwraps the asynchronous by-id response and returns the descriptor alone.
            ApiResponse<RalvoBexRetestIndicatorDescriptor> localVarResponse = await GetRetestIndicatorDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="ifNoneMatch">Used for optimistic concurrency. The ETag header value returned from the last &#x60;GET&#x60; of this resource (or a read pass through an existing snapshot)  will be returned here.  If the resource has been changed, this read (or any read through this snapshot) will return the changed resource. If a client passes the value of a known ETag from the last &#x60;GET&#x60; of a resource, this call will return the &#x60;304 Not Modified&#x60; result code and no content, if the resource has not changed. This saves server resources and network bytes. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to define a client-supplied identifier for a unique snapshot.  This snapshot identifier can be used in subsequent read operations to ensure snapshot consistency. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexRetestIndicatorDescriptor)</returns>
        public async Task<ApiResponse<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RetestIndicatorDescriptorsApi->GetRetestIndicatorDescriptorsById");

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // Same path substitution as the blocking form.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when the caller has a known ETag.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetRetestIndicatorDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The response is cast to a single descriptor, not a list.
            return new ApiResponse<RalvoBexRetestIndicatorDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexRetestIndicatorDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRetestIndicatorDescriptor)));
        }

        /// <summary>
        /// Retrieves resource key changes based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="snapshotIdentifier">A client-supplied identifier of a unique snapshot which this Deletes should be a subset of.  The Deletes and its associated Key Changes APIs will return the same cohort of deleted resources when using the same snapshot identifier. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange> KeyChangesRetestIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
            // Returns only the key change records. Paging headers are available only through the
            // WithHttpInfo form.
            ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> localVarResponse = KeyChangesRetestIndicatorDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves resource key changes based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="snapshotIdentifier">A client-supplied identifier of a unique snapshot which this Deletes should be a subset of.  The Deletes and its associated Key Changes APIs will return the same cohort of deleted resources when using the same snapshot identifier. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // With both bounds set the range is limited on each side. With only one set, only that
            // side is limited.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use the same snapshot identifier as the matching deletes call so both lists cover
            // the same set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(resourcePath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("KeyChangesRetestIndicatorDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized as key change records, a different type from the delete records, even
            // though the query shape is the same.
            return new ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>)));
        }

        /// <summary>
        /// Retrieves resource key changes based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="snapshotIdentifier">A client-supplied identifier of a unique snapshot which this Deletes should be a subset of.  The Deletes and its associated Key Changes APIs will return the same cohort of deleted resources when using the same snapshot identifier. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange&gt;</returns>
        public async Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
            // Awaits and returns only the key change list.
            ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> localVarResponse = await KeyChangesRetestIndicatorDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves resource key changes based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this parameter is not specified, the &#x27;Total-Count&#x27; header will not be included in the response.  (optional)</param>
        /// <param name="snapshotIdentifier">A client-supplied identifier of a unique snapshot which this Deletes should be a subset of.  The Deletes and its associated Key Changes APIs will return the same cohort of deleted resources when using the same snapshot identifier. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>>> KeyChangesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header is shared in meaning with the deletes endpoint.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("KeyChangesRetestIndicatorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The key change list is deserialized after the exception check.
            return new ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources.  In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the naturalKeys and update or create accordingly. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="retestIndicatorDescriptor">The JSON representation of the \&quot;retestIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostRetestIndicatorDescriptor(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor) {
            // The upsert result is discarded. Failures surface only through ExceptionFactory.
            PostRetestIndicatorDescriptorWithHttpInfo(retestIndicatorDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources.  In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the naturalKeys and update or create accordingly. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="retestIndicatorDescriptor">The JSON representation of the \&quot;retestIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostRetestIndicatorDescriptorWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor) {
            // verify the required parameter 'retestIndicatorDescriptor' is set
            if (retestIndicatorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'retestIndicatorDescriptor' when calling RetestIndicatorDescriptorsApi->PostRetestIndicatorDescriptor");

            var resourcePath = "/ralvobex/retestIndicatorDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // The model is serialized to JSON by ApiClient.Serialize before it is sent.
            if (retestIndicatorDescriptor != null && retestIndicatorDescriptor.GetType() != typeof(byte[])) {
                postBody = this.Configuration.ApiClient.Serialize(retestIndicatorDescriptor); // http body (model) parameter
            }
            else {
                postBody = retestIndicatorDescriptor; // byte array
            }

            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // POST goes to the collection path with no {id}, since the server finds the record
            // from the natural key in the body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(resourcePath,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PostRetestIndicatorDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is read back. Callers get only the status and headers, for example a
            // location header if the server sends one.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources.  In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the naturalKeys and update or create accordingly. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="retestIndicatorDescriptor">The JSON representation of the \&quot;retestIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async Task PostRetestIndicatorDescriptorAsync(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor) {
            // Awaits the upsert and drops the response wrapper.
            await PostRetestIndicatorDescriptorAsyncWithHttpInfo(retestIndicatorDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources.  In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the naturalKeys and update or create accordingly. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="retestIndicatorDescriptor">The JSON representation of the \&quot;retestIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PostRetestIndicatorDescriptorAsyncWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor) {
            // verify the required parameter 'retestIndicatorDescriptor' is set
            if (retestIndicatorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'retestIndicatorDescriptor' when calling RetestIndicatorDescriptorsApi->PostRetestIndicatorDescriptor");

            var resourcePath = "/ralvobex/retestIndicatorDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // Same serialization step as the blocking form.
            if (retestIndicatorDescriptor != null && retestIndicatorDescriptor.GetType() != typeof(byte[])) {
                postBody = this.Configuration.ApiClient.Serialize(retestIndicatorDescriptor); // http body (model) parameter
            }
            else {
                postBody = retestIndicatorDescriptor; // byte array
            }

            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PostRetestIndicatorDescriptor", response);
                if (exception != null) throw exception;
            }

            // As in the blocking form, no data is returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="retestIndicatorDescriptor">The JSON representation of the \&quot;retestIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Used for optimistic concurrency.  The ETag header value returned from the last &#x60;GET&#x60; of this resource will be returned here.  If the resource has been updated since it was retrieved, this call will return 412 (Precondition Failed).  (optional)</param>
        /// <returns></returns>
        public void PutRetestIndicatorDescriptor(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null) {
            // The full update result is discarded. Errors come out as exceptions.
            PutRetestIndicatorDescriptorWithHttpInfo(id, retestIndicatorDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="retestIndicatorDescriptor">The JSON representation of the \&quot;retestIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Used for optimistic concurrency.  The ETag header value returned from the last &#x60;GET&#x60; of this resource will be returned here.  If the resource has been updated since it was retrieved, this call will return 412 (Precondition Failed).  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutRetestIndicatorDescriptorWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RetestIndicatorDescriptorsApi->PutRetestIndicatorDescriptor");
            // verify the required parameter 'retestIndicatorDescriptor' is set
            if (retestIndicatorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'retestIndicatorDescriptor' when calling RetestIndicatorDescriptorsApi->PutRetestIndicatorDescriptor");

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the replacement conditional on the ETag from the last read.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized only after the path and headers have been set up. The order
            // has no effect on the request that results.
            if (retestIndicatorDescriptor != null && retestIndicatorDescriptor.GetType() != typeof(byte[])) {
                postBody = this.Configuration.ApiClient.Serialize(retestIndicatorDescriptor); // http body (model) parameter
            }
            else {
                postBody = retestIndicatorDescriptor; // byte array
            }

            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // PUT goes to the {id} path, unlike POST, which goes to the collection.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(resourcePath,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PutRetestIndicatorDescriptor", response);
                if (exception != null) throw exception;
            }

            // A PUT returns no data, only the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="retestIndicatorDescriptor">The JSON representation of the \&quot;retestIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Used for optimistic concurrency.  The ETag header value returned from the last &#x60;GET&#x60; of this resource will be returned here.  If the resource has been updated since it was retrieved, this call will return 412 (Precondition Failed).  (optional)</param>
        /// <returns>Task of void</returns>
        public async Task PutRetestIndicatorDescriptorAsync(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null) {
            // Awaits the replacement and drops the wrapper.
            await PutRetestIndicatorDescriptorAsyncWithHttpInfo(id, retestIndicatorDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the retestIndicatorDescriptor.</param>
        /// <param name="retestIndicatorDescriptor">The JSON representation of the \&quot;retestIndicatorDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Used for optimistic concurrency.  The ETag header value returned from the last &#x60;GET&#x60; of this resource will be returned here.  If the resource has been updated since it was retrieved, this call will return 412 (Precondition Failed).  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PutRetestIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RetestIndicatorDescriptorsApi->PutRetestIndicatorDescriptor");
            // verify the required parameter 'retestIndicatorDescriptor' is set
            if (retestIndicatorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'retestIndicatorDescriptor' when calling RetestIndicatorDescriptorsApi->PutRetestIndicatorDescriptor");

            var resourcePath = "/ralvobex/retestIndicatorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is sent only when an ETag is given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (retestIndicatorDescriptor != null && retestIndicatorDescriptor.GetType() != typeof(byte[])) {
                postBody = this.Configuration.ApiClient.Serialize(retestIndicatorDescriptor); // http body (model) parameter
            }
            else {
                postBody = retestIndicatorDescriptor; // byte array
            }

            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // Same PUT request as the blocking form, awaited.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PutRetestIndicatorDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns the status and headers, with no data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
