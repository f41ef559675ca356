using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class PlatformTypeDescriptorsApi : IPlatformTypeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Starts as a factory that never builds an exception, so an instance whose constructor
        /// does not replace it would report no failures. Both constructors replace it with the
        /// configuration's default factory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlatformTypeDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The base path</param>
        /// <returns></returns>
        public PlatformTypeDescriptorsApi(String basePath)
        {
            // This builds a fresh Configuration that this instance alone refers to, holding only
            // the base path. Any token or default headers must be set on it afterwards.
            this.Configuration = new RalvoBex.MN.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlatformTypeDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public PlatformTypeDescriptorsApi(RalvoBex.MN.Sdk.Client.Configuration configuration = null)
        {
            // A null argument makes this instance share Configuration.Default, so tokens and
            // default headers set elsewhere on the default also apply here.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = RalvoBex.MN.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads the base URL from the RestClient in use, so it follows the current
            // ApiClient rather than the value given to the constructor.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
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
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public RalvoBex.MN.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate holding more than one target would have each target run on every call
                // but return only the last result, which could hide an exception built by an
                // earlier target. The getter therefore refuses multicast values on every read, so
                // one bad assignment makes every API call on this instance throw.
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
            // This wraps the configuration's dictionary instead of copying it, so later additions
            // through the configuration appear here too, while writes through this view are
            // rejected.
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
            // This writes to the configuration and not to this instance, so every API object that
            // shares the same Configuration sees the header.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The target resource identifier for the record to be deleted. Use the 'deletedId' returned in the response of a GetDeletes request. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified version. When left empty, the If-Match behavior will be ignored and the resource will always be updated despite change version mismatches if found. A GetById request is required first to acquire a resource's eTag value. (optional)</param>
        /// <returns></returns>
        public void DeletePlatformTypeDescriptorById(string id, string ifMatch = null)
        {
             // The response is dropped. Failures reach the caller only through the exception
             // thrown by ExceptionFactory.
             DeletePlatformTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The target resource identifier for the record to be deleted. Use the 'deletedId' returned in the response of a GetDeletes request. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified version. When left empty, the If-Match behavior will be ignored and the resource will always be updated despite change version mismatches if found. A GetById request is required first to acquire a resource's eTag value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeletePlatformTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PlatformTypeDescriptorsApi->DeletePlatformTypeDescriptorById");

            var path = "/ralvobex/platformTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copies the configuration's default headers so that per-call headers such as
            // Accept, If-Match and Authorization never change the shared
            // Configuration.DefaultHeader dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type is chosen from a single candidate, application/json, even for
            // requests that have no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // The Accept header is added only when the client picks a value. Add throws if the
            // default headers already contain an Accept key.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This is always true because of the null check above. ParameterToString gives the
            // text that is put into the {id} placeholder of the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When ifMatch is null, no If-Match header is sent and the delete proceeds whatever
            // the resource's current version. When it is passed, the server can reject the delete
            // if the ETag is stale.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This uses the indexer rather than Add, so a bearer token replaces any
                // Authorization entry copied from the default headers instead of throwing on a
                // duplicate key. An empty or null token leaves the default headers as they are.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The cast keeps the numeric HTTP status, for example 204 for a successful delete,
            // rather than the enum name.
            int statusCode = (int) response.StatusCode;

            // The factory decides from the operation name and the raw response whether the call
            // failed. A null factory, or a null result from it, lets any status code through and
            // returns it to the caller.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the short method name, not the WithHttpInfo or
                // Async name, so one factory sees the same name for all four variants of an
                // operation.
                Exception exception = ExceptionFactory("DeletePlatformTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // A delete returns no body, so the data is null. The status code and headers are still
            // returned for callers that need them.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The target resource identifier for the record to be deleted. Use the 'deletedId' returned in the response of a GetDeletes request. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified version. When left empty, the If-Match behavior will be ignored and the resource will always be updated despite change version mismatches if found. A GetById request is required first to acquire a resource's eTag value. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeletePlatformTypeDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // This awaits the WithHttpInfo variant and drops its response. An exception from the
             // factory surfaces through the returned task.
             await DeletePlatformTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The target resource identifier for the record to be deleted. Use the 'deletedId' returned in the response of a GetDeletes request. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified version. When left empty, the If-Match behavior will be ignored and the resource will always be updated despite change version mismatches if found. A GetById request is required first to acquire a resource's eTag value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeletePlatformTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PlatformTypeDescriptorsApi->DeletePlatformTypeDescriptorById");

            var path = "/ralvobex/platformTypeDescriptors/{id}";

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

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This works as in the synchronous delete: the bearer token overwrites any
                // Authorization entry copied from the default headers.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams,  httpContentType);

            int statusCode = (int) response.StatusCode;

            // As in the synchronous path, a missing factory or a null result means every status
            // code is returned without throwing.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletePlatformTypeDescriptorById", response);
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
        /// <param name="minChangeVersion">Sets the lower bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is 0. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is the current change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete> DeletesPlatformTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so the Total-Count header and status code are not available
             // through this overload.
             ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> localVarResponse = DeletesPlatformTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is 0. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is the current change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorDelete&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete> > DeletesPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The fixed "deletes" path segment follows the resource path. The items returned carry
            // the ids of deleted records, which are the values the delete-by-id call expects.
            var path = "/ralvobex/platformTypeDescriptors/deletes";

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

            // Each optional query value is added only when it has a value, so the server applies
            // its own defaults for anything left null. The documented defaults are 0 for
            // minChangeVersion and the current change version for maxChangeVersion. The empty
            // first argument means no collection format is applied to these scalar values.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are sent as given. The documented range is 0
            // or more, and nothing here checks it or checks that min is not greater than max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // When totalCount is true, the count comes back in the Total-Count response header. It
            // is reachable only through the WithHttpInfo variants, because the plain methods
            // return just the deserialized list.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a header, not the query string. Reusing the same
            // value across paged calls is what lets the server keep the pages consistent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesPlatformTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into the element list, and the ApiClient decides what is
            // produced for an empty or non-JSON body. The headers are captured before
            // deserialization.
            return new ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is 0. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is the current change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> DeletesPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This awaits the WithHttpInfo variant and returns only its Data, so response headers
             // such as Total-Count are dropped.
             ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> localVarResponse = await DeletesPlatformTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is 0. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is the current change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>>> DeletesPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/platformTypeDescriptors/deletes";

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

            // Unset values are not sent, which leaves paging and change-version bounds to the
            // server's defaults.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This is sent as a header so that a series of paged reads can share one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams,  httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesPlatformTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to set the range of change version values used to query items. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to control the range of items affected based on change version numbers. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="platformTypeDescriptorId">The surrogate identifier for the platform type.  This value is set by the API. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>List&lt;RalvoBexPlatformTypeDescriptor&gt;</returns>
        public List<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is returned. The WithHttpInfo overload is needed to read
             // Total-Count or the status.
             ApiResponse<List<RalvoBexPlatformTypeDescriptor>> localVarResponse = GetPlatformTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, platformTypeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to set the range of change version values used to query items. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to control the range of items affected based on change version numbers. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="platformTypeDescriptorId">The surrogate identifier for the platform type.  This value is set by the API. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexPlatformTypeDescriptor&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<RalvoBexPlatformTypeDescriptor> > GetPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/platformTypeDescriptors";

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

            // Paging, for example offset=100 with limit=50, returns items 101 to 150 of the
            // server's ordering. Leaving both null lets the server choose its default page.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filter is sent only when given. It narrows the result to the record with that
            // surrogate id, which the API assigns.
            if (platformTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "platformTypeDescriptorId", platformTypeDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPlatformTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The response body is deserialized as a list of RalvoBexPlatformTypeDescriptor.
            return new ApiResponse<List<RalvoBexPlatformTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPlatformTypeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPlatformTypeDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to set the range of change version values used to query items. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to control the range of items affected based on change version numbers. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="platformTypeDescriptorId">The surrogate identifier for the platform type.  This value is set by the API. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexPlatformTypeDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null)
        {
             // This awaits the WithHttpInfo variant and returns only the list.
             ApiResponse<List<RalvoBexPlatformTypeDescriptor>> localVarResponse = await GetPlatformTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, platformTypeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to set the range of change version values used to query items. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to control the range of items affected based on change version numbers. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="platformTypeDescriptorId">The surrogate identifier for the platform type.  This value is set by the API. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPlatformTypeDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexPlatformTypeDescriptor>>> GetPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/platformTypeDescriptors";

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
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // As in the synchronous variant, the surrogate-id filter is added only when it is set.
            if (platformTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "platformTypeDescriptorId", platformTypeDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams,  httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPlatformTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexPlatformTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPlatformTypeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPlatformTypeDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Retrieves details about an existing resource using its identifier. In this resource endpoint, a proper guid should NOT be provided as the id to obtain the resource. That is, the id value &#39;2f3ccd4c0cc64cddb8fc5c260185cf31&#39; can be passed like 2f3ccd4c-0cc6-4cdd-b8fc-5c260185cf31 (in the URL address) in order to get resource details. Whereas, 40588e5e-dbad-4e96-84b6-6b8c55764604 will not work when it comes to getting a resource. (optional)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>RalvoBexPlatformTypeDescriptor</returns>
        public RalvoBexPlatformTypeDescriptor GetPlatformTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the deserialized descriptor is returned, so the ETag header needed for a later
             // If-Match is available only from the WithHttpInfo overload.
             ApiResponse<RalvoBexPlatformTypeDescriptor> localVarResponse = GetPlatformTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Retrieves details about an existing resource using its identifier. In this resource endpoint, a proper guid should NOT be provided as the id to obtain the resource. That is, the id value &#39;2f3ccd4c0cc64cddb8fc5c260185cf31&#39; can be passed like 2f3ccd4c-0cc6-4cdd-b8fc-5c260185cf31 (in the URL address) in order to get resource details. Whereas, 40588e5e-dbad-4e96-84b6-6b8c55764604 will not work when it comes to getting a resource. (optional)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>ApiResponse of RalvoBexPlatformTypeDescriptor</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PlatformTypeDescriptorsApi->GetPlatformTypeDescriptorsById");

            var path = "/ralvobex/platformTypeDescriptors/{id}";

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

            // The id is checked for null above, so it is always added here. Its text replaces {id}
            // in the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an ETag from an earlier read. When the server answers that
            // nothing changed, the body can be empty, and Data then holds whatever the ApiClient
            // deserializes from an empty body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPlatformTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // A single descriptor is deserialized here, not a list.
            return new ApiResponse<RalvoBexPlatformTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexPlatformTypeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexPlatformTypeDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Retrieves details about an existing resource using its identifier. In this resource endpoint, a proper guid should NOT be provided as the id to obtain the resource. That is, the id value &#39;2f3ccd4c0cc64cddb8fc5c260185cf31&#39; can be passed like 2f3ccd4c-0cc6-4cdd-b8fc-5c260185cf31 (in the URL address) in order to get resource details. Whereas, 40588e5e-dbad-4e96-84b6-6b8c55764604 will not work when it comes to getting a resource. (optional)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>Task of RalvoBexPlatformTypeDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // This awaits the WithHttpInfo variant and returns only Data, so the ETag header is
             // lost here as well.
             ApiResponse<RalvoBexPlatformTypeDescriptor> localVarResponse = await GetPlatformTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Retrieves details about an existing resource using its identifier. In this resource endpoint, a proper guid should NOT be provided as the id to obtain the resource. That is, the id value &#39;2f3ccd4c0cc64cddb8fc5c260185cf31&#39; can be passed like 2f3ccd4c-0cc6-4cdd-b8fc-5c260185cf31 (in the URL address) in order to get resource details. Whereas, 40588e5e-dbad-4e96-84b6-6b8c55764604 will not work when it comes to getting a resource. (optional)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexPlatformTypeDescriptor)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PlatformTypeDescriptorsApi->GetPlatformTypeDescriptorsById");

            var path = "/ralvobex/platformTypeDescriptors/{id}";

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
            // As in the synchronous variant, the ETag is sent only when given, so a read without
            // it always asks for the full body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams,  httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPlatformTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexPlatformTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexPlatformTypeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexPlatformTypeDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a list of tracked changed resources since a well defined point in time.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is 0. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is the current change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange> KeyChangesPlatformTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned from this overload.
             ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> localVarResponse = KeyChangesPlatformTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a list of tracked changed resources since a well defined point in time.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is 0. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is the current change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange> > KeyChangesPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The keyChanges endpoint takes the same paging, change-version and snapshot inputs as
            // the deletes endpoint. It returns records whose natural key changed within the
            // change-version range.
            var path = "/ralvobex/platformTypeDescriptors/keyChanges";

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
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=true asks the server for a Total-Count header, which only the
            // WithHttpInfo variants expose.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesPlatformTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into key-change items.
            return new ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves a list of tracked changed resources since a well defined point in time.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is 0. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is the current change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> KeyChangesPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This awaits the WithHttpInfo variant and returns only Data.
             ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> localVarResponse = await KeyChangesPlatformTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a list of tracked changed resources since a well defined point in time.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is 0. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the result set. The value must be greater than or equal to 0. If not specified, the default value is the current change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The client-generated snapshot identifier used to get a stable and consistent snapshot view across multiple requests. When left empty, the server will automatically generate snapshot identifier. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>>> KeyChangesPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/platformTypeDescriptors/keyChanges";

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
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams,  httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesPlatformTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key of a resource is the unique identifier for that resource provided by end users. This is in contrast to referencing a resource using the \&quot;Id\&quot; value that is generated by the system.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="platformTypeDescriptor">The JSON representation of the \&quot;PlatformTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostPlatformTypeDescriptor(RalvoBexPlatformTypeDescriptor platformTypeDescriptor)
        {
             // The response is dropped. The server decides between create and update from the
             // natural key in the body, not from any id.
             PostPlatformTypeDescriptorWithHttpInfo(platformTypeDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key of a resource is the unique identifier for that resource provided by end users. This is in contrast to referencing a resource using the \&quot;Id\&quot; value that is generated by the system.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="platformTypeDescriptor">The JSON representation of the \&quot;PlatformTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostPlatformTypeDescriptorWithHttpInfo(RalvoBexPlatformTypeDescriptor platformTypeDescriptor)
        {
            // verify the required parameter 'platformTypeDescriptor' is set
            if (platformTypeDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'platformTypeDescriptor' when calling PlatformTypeDescriptorsApi->PostPlatformTypeDescriptor");

            var path = "/ralvobex/platformTypeDescriptors";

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

            // The argument is typed as RalvoBexPlatformTypeDescriptor and is checked for null above,
            // so this branch always serializes the model to the JSON body.
            if (platformTypeDescriptor != null && platformTypeDescriptor.GetType() != typeof(byte[]))
            {
                // The serialized text becomes the request body, sent with the Content-Type chosen
                // above.
                postBody = this.Configuration.ApiClient.Serialize(platformTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = platformTypeDescriptor; // byte array
            }

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostPlatformTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Create and update return no body here, so only the status and headers, such as
            // Location or ETag, are kept.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key of a resource is the unique identifier for that resource provided by end users. This is in contrast to referencing a resource using the \&quot;Id\&quot; value that is generated by the system.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="platformTypeDescriptor">The JSON representation of the \&quot;PlatformTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostPlatformTypeDescriptorAsync(RalvoBexPlatformTypeDescriptor platformTypeDescriptor)
        {
             // This awaits the WithHttpInfo variant and drops the response.
             await PostPlatformTypeDescriptorAsyncWithHttpInfo(platformTypeDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key of a resource is the unique identifier for that resource provided by end users. This is in contrast to referencing a resource using the \&quot;Id\&quot; value that is generated by the system.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="platformTypeDescriptor">The JSON representation of the \&quot;PlatformTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostPlatformTypeDescriptorAsyncWithHttpInfo(RalvoBexPlatformTypeDescriptor platformTypeDescriptor)
        {
            // verify the required parameter 'platformTypeDescriptor' is set
            if (platformTypeDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'platformTypeDescriptor' when calling PlatformTypeDescriptorsApi->PostPlatformTypeDescriptor");

            var path = "/ralvobex/platformTypeDescriptors";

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

            if (platformTypeDescriptor != null && platformTypeDescriptor.GetType() != typeof(byte[]))
            {
                // As in the synchronous variant, the model is serialized to the JSON request body.
                postBody = this.Configuration.ApiClient.Serialize(platformTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = platformTypeDescriptor; // byte array
            }

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams,  httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostPlatformTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Update or create resource for the specified identifier. (optional)</param>
        /// <param name="platformTypeDescriptor">The JSON representation of the \&quot;PlatformTypeDescriptor\&quot; resource. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified version. When left empty, the If-Match behavior will be ignored and the resource will always be updated despite change version mismatches if found. A GetById request is required first to acquire a resource's eTag value. (optional)</param>
        /// <returns></returns>
        public void PutPlatformTypeDescriptor(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null)
        {
             // The response is dropped. Failures surface only through the factory's exception.
             PutPlatformTypeDescriptorWithHttpInfo(id, platformTypeDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Update or create resource for the specified identifier. (optional)</param>
        /// <param name="platformTypeDescriptor">The JSON representation of the \&quot;PlatformTypeDescriptor\&quot; resource. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified version. When left empty, the If-Match behavior will be ignored and the resource will always be updated despite change version mismatches if found. A GetById request is required first to acquire a resource's eTag value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutPlatformTypeDescriptorWithHttpInfo(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PlatformTypeDescriptorsApi->PutPlatformTypeDescriptor");
            // verify the required parameter 'platformTypeDescriptor' is set
            if (platformTypeDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'platformTypeDescriptor' when calling PlatformTypeDescriptorsApi->PutPlatformTypeDescriptor");

            var path = "/ralvobex/platformTypeDescriptors/{id}";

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

            // The id selects the record through the path, while the body carries the resource
            // itself. Both are checked for null above, so neither is optional despite the
            // parameter notes.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If ifMatch is null, the update is not guarded by version. A stale ETag lets the
            // server refuse the update instead of overwriting a newer change.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (platformTypeDescriptor != null && platformTypeDescriptor.GetType() != typeof(byte[]))
            {
                // The descriptor is serialized to JSON as the PUT body.
                postBody = this.Configuration.ApiClient.Serialize(platformTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = platformTypeDescriptor; // byte array
            }

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutPlatformTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for PUT. The headers are returned so that callers can pick
            // up a new ETag.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Update or create resource for the specified identifier. (optional)</param>
        /// <param name="platformTypeDescriptor">The JSON representation of the \&quot;PlatformTypeDescriptor\&quot; resource. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified version. When left empty, the If-Match behavior will be ignored and the resource will always be updated despite change version mismatches if found. A GetById request is required first to acquire a resource's eTag value. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutPlatformTypeDescriptorAsync(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null)
        {
             // This awaits the WithHttpInfo variant and drops its response.
             await PutPlatformTypeDescriptorAsyncWithHttpInfo(id, platformTypeDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Update or create resource for the specified identifier. (optional)</param>
        /// <param name="platformTypeDescriptor">The JSON representation of the \&quot;PlatformTypeDescriptor\&quot; resource. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified version. When left empty, the If-Match behavior will be ignored and the resource will always be updated despite change version mismatches if found. A GetById request is required first to acquire a resource's eTag value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutPlatformTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PlatformTypeDescriptorsApi->PutPlatformTypeDescriptor");
            // verify the required parameter 'platformTypeDescriptor' is set
            if (platformTypeDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'platformTypeDescriptor' when calling PlatformTypeDescriptorsApi->PutPlatformTypeDescriptor");

            var path = "/ralvobex/platformTypeDescriptors/{id}";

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

            // This is the same path and header handling as the synchronous PUT: id in the path,
            // with If-Match only when given.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (platformTypeDescriptor != null && platformTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(platformTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = platformTypeDescriptor; // byte array
            }

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams,  httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutPlatformTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
