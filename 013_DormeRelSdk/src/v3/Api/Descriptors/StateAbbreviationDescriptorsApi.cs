using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StateAbbreviationDescriptorsApi : IStateAbbreviationDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The starting factory returns null for every response, so no response becomes an
        /// exception. Both constructors replace it with the configuration's default factory.
        /// Setting the property to null skips exception mapping entirely, because every call tests
        /// for null before invoking it.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StateAbbreviationDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">base path</param>
        /// <returns></returns>
        public StateAbbreviationDescriptorsApi(String basePath)
        {
            // Each instance built from a base path gets its own configuration, so its token and
            // default headers are not shared with other instances.
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            // The default factory is assigned after Configuration is set, so calls made with this
            // instance map failed responses to exceptions from the start.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateAbbreviationDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">Configuration</param>
        /// <returns></returns>
        public StateAbbreviationDescriptorsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            // A null or omitted configuration means this instance shares the static default.
            // Changes to its token, headers or client then affect every other API object that also
            // uses the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // This matches the other constructor, so both ways of construction map errors the same
            // way.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The path comes from the REST client's current base URL, not from
            // Configuration.BasePath. It therefore reflects whichever ApiClient is currently set
            // on the configuration.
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
        public DormeRel.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate holding more than one target is rejected because invoking it would
                // return only the last target's exception. The check runs on every read, so once
                // such a delegate is assigned, every API call throws here before any exception
                // mapping happens.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Assigning null is allowed. Every call then skips error mapping and returns the raw
            // status code.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the configuration's dictionary without copying it. Later
            // changes to the default headers show through this view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name</param>
        /// <param name="value">Header field value</param>
        /// <returns></returns>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // The header is added to the configuration, not to this instance alone. When the
            // configuration is shared, every API object that uses it will send the header.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a specific stateAbbreviationDescriptor using the resource's unique ID.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. The response header value from a previous GET. (optional)</param>
        /// <returns></returns>
        public void DeleteStateAbbreviationDescriptorById(string id, string ifMatch = null)
        {
            // The response wrapper is discarded, so the status code and headers of a delete are
            // lost. Use the WithHttpInfo form when they are needed.
            DeleteStateAbbreviationDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a specific stateAbbreviationDescriptor using the resource's unique ID.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. The response header value from a previous GET. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> DeleteStateAbbreviationDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StateAbbreviationDescriptorsApi->DeleteStateAbbreviationDescriptorById");

            var path_ = "/ralvobex/stateAbbreviationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied so that the headers added for this call do not leak
            // into the shared configuration. Because the copy keeps the source comparer and the
            // later lines use Add, a default header already named Accept, If-Match or
            // Snapshot-Identifier makes Add throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The id has already been checked for null, so this always adds the value that fills
            // the {id} segment of the path. An empty string still passes the check.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the delete does not depend on the
            // resource's current ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read before the factory runs. When the factory returns null for a
            // failing response, the caller still receives the code in the result and must check
            // it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed to the factory is the operation name, not the method name, so
                // the sync and async forms report the same operation.
                Exception exception = ExceptionFactory("DeleteStateAbbreviationDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Headers are turned into a dictionary keyed by name. ToDictionary throws
            // ArgumentException if the response carries the same header name twice.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes a specific stateAbbreviationDescriptor using the resource's unique ID.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. The response header value from a previous GET. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStateAbbreviationDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // The result is awaited and dropped, so exceptions from the factory or from the null
            // check still reach the caller through the task.
            await DeleteStateAbbreviationDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a specific stateAbbreviationDescriptor using the resource's unique ID.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. The response header value from a previous GET. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteStateAbbreviationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StateAbbreviationDescriptorsApi->DeleteStateAbbreviationDescriptorById");

            var path_ = "/ralvobex/stateAbbreviationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // This is the same path fill as the blocking form. The two bodies must be kept in
            // step, or the sync and async calls will send different requests.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given, as in the blocking form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read before the factory runs, as in the blocking form, so the
            // result carries it even for failing responses that map to no exception.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the one in the blocking form, so a factory that
                // branches on names treats both forms alike.
                Exception exception = ExceptionFactory("DeleteStateAbbreviationDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Headers with duplicate names make ToDictionary throw here as well.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted stateAbbreviationDescriptor resources based on change version. The snapshot-identifier
        /// header must be specified with a value that was obtained from the change version
        /// checkpointing process.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in a result. Optimal performance is achieved with limit values under 500. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for queried objects (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for queried objects (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesStateAbbreviationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Only Data is returned. When the factory returns null for a failing response, Data
            // holds whatever deserialization produced, which may be null.
            var localVarResponse = DeletesStateAbbreviationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted stateAbbreviationDescriptor resources based on change version. The snapshot-identifier
        /// header must be specified with a value that was obtained from the change version
        /// checkpointing process.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in a result. Optimal performance is achieved with limit values under 500. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for queried objects (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for queried objects (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesStateAbbreviationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // This path has no placeholder, so the path dictionary stays empty and no required
            // parameters are checked.
            var path_ = "/ralvobex/stateAbbreviationDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // Each paging or version filter is added only when it has a value, so omitted ones
            // leave the server's defaults in force. A value of zero is not null and is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower and upper change-version bounds are sent independently. Nothing here
            // checks that the lower bound is not greater than the upper one.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot identifier travels as a header, not as a query parameter. The same Add
            // rule applies: a default header with this name makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the result regardless of success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStateAbbreviationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns this list type or null. Any other return type
            // raises InvalidCastException.
            return new DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Retrieves deleted stateAbbreviationDescriptor resources based on change version. The snapshot-identifier
        /// header must be specified with a value that was obtained from the change version
        /// checkpointing process.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in a result. Optimal performance is achieved with limit values under 500. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for queried objects (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for queried objects (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, as in the blocking form.
            var localVarResponse = await DeletesStateAbbreviationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted stateAbbreviationDescriptor resources based on change version. The snapshot-identifier
        /// header must be specified with a value that was obtained from the change version
        /// checkpointing process.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in a result. Optimal performance is achieved with limit values under 500. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for queried objects (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for queried objects (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // This must stay identical to the blocking form's path.
            var path_ = "/ralvobex/stateAbbreviationDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The order of the query pairs follows the order of these lines. It matches the
            // blocking form, so both build the same query string.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot header is sent only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the result regardless of success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStateAbbreviationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The same cast rule as the blocking form applies.
            return new DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Retrieves specific stateAbbreviationDescriptor resources using the resource's [NaturalKey](#natural-keys). **This endpoint is not supported in this version of the API.**
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in a result. Optimal performance is achieved with limit values under 500. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for queried objects (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for queried objects (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="stateAbbreviationDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>List&lt;RalvoBexStateAbbreviationDescriptor&gt;</returns>
        public List<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null, string snapshotIdentifier = null)
        {
            // Passing a null offset or limit leaves paging to the server.
            var localVarResponse = GetStateAbbreviationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, stateAbbreviationDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific stateAbbreviationDescriptor resources using the resource's [NaturalKey](#natural-keys). **This endpoint is not supported in this version of the API.**
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in a result. Optimal performance is achieved with limit values under 500. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for queried objects (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for queried objects (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="stateAbbreviationDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStateAbbreviationDescriptor&gt;</returns>
        public DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null, string snapshotIdentifier = null)
        {

            // This is the collection path, so the path dictionary stays empty.
            var path_ = "/ralvobex/stateAbbreviationDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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
            // totalCount is sent only when set. False is not null, so it is still sent explicitly.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The id filter is an integer query value here, unlike the string id used in the path
            // by the by-id calls.
            if (stateAbbreviationDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateAbbreviationDescriptorId", stateAbbreviationDescriptorId)); // query parameter
            // The snapshot header is sent only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the result regardless of success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async form.
                Exception exception = ExceptionFactory("GetStateAbbreviationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns this list type or null.
            return new DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStateAbbreviationDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStateAbbreviationDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStateAbbreviationDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific stateAbbreviationDescriptor resources using the resource's [NaturalKey](#natural-keys). **This endpoint is not supported in this version of the API.**
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in a result. Optimal performance is achieved with limit values under 500. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for queried objects (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for queried objects (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="stateAbbreviationDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStateAbbreviationDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null, string snapshotIdentifier = null)
        {
            // Only Data is returned.
            var localVarResponse = await GetStateAbbreviationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, stateAbbreviationDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific stateAbbreviationDescriptor resources using the resource's [NaturalKey](#natural-keys). **This endpoint is not supported in this version of the API.**
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in a result. Optimal performance is achieved with limit values under 500. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for queried objects (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for queried objects (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="stateAbbreviationDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStateAbbreviationDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStateAbbreviationDescriptor>>> GetStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null, string snapshotIdentifier = null)
        {

            // This must stay identical to the blocking form's path.
            var path_ = "/ralvobex/stateAbbreviationDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // These query lines must appear in the same order as in the blocking form to produce
            // the same request.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (stateAbbreviationDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateAbbreviationDescriptorId", stateAbbreviationDescriptorId)); // query parameter
            // The snapshot header is sent only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the result regardless of success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the blocking form.
                Exception exception = ExceptionFactory("GetStateAbbreviationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns this list type or null.
            return new DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStateAbbreviationDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStateAbbreviationDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStateAbbreviationDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific stateAbbreviationDescriptor using the resource's unique ID.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Used with If-Match to cache retrieved results. If the If-None-Match value matches the current content of the resource, status code 304 will be returned. Otherwise status code 200 is returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>RalvoBexStateAbbreviationDescriptor</returns>
        public RalvoBexStateAbbreviationDescriptor GetStateAbbreviationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only Data is returned. After a 304 from If-None-Match the body is empty, so Data
            // depends on how Deserialize treats an empty body. Use the WithHttpInfo form to see
            // the status.
            var localVarResponse = GetStateAbbreviationDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific stateAbbreviationDescriptor using the resource's unique ID.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Used with If-Match to cache retrieved results. If the If-None-Match value matches the current content of the resource, status code 304 will be returned. Otherwise status code 200 is returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStateAbbreviationDescriptor</returns>
        public DormeRel.Sdk.Client.ApiResponse< RalvoBexStateAbbreviationDescriptor > GetStateAbbreviationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StateAbbreviationDescriptorsApi->GetStateAbbreviationDescriptorsById");

            // {id} is filled from the path dictionary below.
            var path_ = "/ralvobex/stateAbbreviationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The id is checked for null first, so it is always added.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given. A matching value can yield 304 instead of
            // 200, and the status code is the way to tell the two apart.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both conditional headers and the snapshot header are added with Add, so a default
            // header of the same name throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is needed to tell 200 from 304.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async form.
                Exception exception = ExceptionFactory("GetStateAbbreviationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns this model type or null.
            return new DormeRel.Sdk.Client.ApiResponse<RalvoBexStateAbbreviationDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStateAbbreviationDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStateAbbreviationDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific stateAbbreviationDescriptor using the resource's unique ID.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Used with If-Match to cache retrieved results. If the If-None-Match value matches the current content of the resource, status code 304 will be returned. Otherwise status code 200 is returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>Task of RalvoBexStateAbbreviationDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only Data is returned.
            var localVarResponse = await GetStateAbbreviationDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific stateAbbreviationDescriptor using the resource's unique ID.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Used with If-Match to cache retrieved results. If the If-None-Match value matches the current content of the resource, status code 304 will be returned. Otherwise status code 200 is returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to use for change queries. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStateAbbreviationDescriptor)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StateAbbreviationDescriptorsApi->GetStateAbbreviationDescriptorsById");

            // This must stay identical to the blocking form's path.
            var path_ = "/ralvobex/stateAbbreviationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // This is the same path fill as the blocking form.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is sent only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code distinguishes 200 from 304.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the blocking form.
                Exception exception = ExceptionFactory("GetStateAbbreviationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns this model type or null.
            return new DormeRel.Sdk.Client.ApiResponse<RalvoBexStateAbbreviationDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStateAbbreviationDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStateAbbreviationDescriptor)));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="stateAbbreviationDescriptor"></param>
        /// <returns></returns>
        public void PostStateAbbreviationDescriptor(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor)
        {
            // The response is discarded, so headers returned by the create are lost. Use the
            // WithHttpInfo form to read them.
            PostStateAbbreviationDescriptorWithHttpInfo(stateAbbreviationDescriptor);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="stateAbbreviationDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> PostStateAbbreviationDescriptorWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor)
        {
            // verify the required parameter 'stateAbbreviationDescriptor' is set
            if (stateAbbreviationDescriptor == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'stateAbbreviationDescriptor' when calling StateAbbreviationDescriptorsApi->PostStateAbbreviationDescriptor");

            // Creation posts to the collection path with no id.
            var path_ = "/ralvobex/stateAbbreviationDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The model is checked for null above, so this branch always serializes the model to
            // the body.
            if (stateAbbreviationDescriptor != null && stateAbbreviationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(stateAbbreviationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = stateAbbreviationDescriptor; // byte array
            }
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the result regardless of success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async form.
                Exception exception = ExceptionFactory("PostStateAbbreviationDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized. The result carries only the status and headers.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="stateAbbreviationDescriptor"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStateAbbreviationDescriptorAsync(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor)
        {
            // The result is awaited and dropped.
            await PostStateAbbreviationDescriptorAsyncWithHttpInfo(stateAbbreviationDescriptor);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="stateAbbreviationDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostStateAbbreviationDescriptorAsyncWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor)
        {
            // verify the required parameter 'stateAbbreviationDescriptor' is set
            if (stateAbbreviationDescriptor == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'stateAbbreviationDescriptor' when calling StateAbbreviationDescriptorsApi->PostStateAbbreviationDescriptor");

            // This must stay identical to the blocking form's path.
            var path_ = "/ralvobex/stateAbbreviationDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The model is non-null here, so it is always serialized.
            if (stateAbbreviationDescriptor != null && stateAbbreviationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(stateAbbreviationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = stateAbbreviationDescriptor; // byte array
            }
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the result regardless of success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the blocking form.
                Exception exception = ExceptionFactory("PostStateAbbreviationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a stateAbbreviationDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="stateAbbreviationDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. The response header value from a previous GET. (optional)</param>
        /// <returns></returns>
        public void PutStateAbbreviationDescriptor(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null)
        {
            // The response is discarded.
            PutStateAbbreviationDescriptorWithHttpInfo(id, stateAbbreviationDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates or creates a stateAbbreviationDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="stateAbbreviationDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. The response header value from a previous GET. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> PutStateAbbreviationDescriptorWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StateAbbreviationDescriptorsApi->PutStateAbbreviationDescriptor");
            // verify the required parameter 'stateAbbreviationDescriptor' is set
            if (stateAbbreviationDescriptor == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'stateAbbreviationDescriptor' when calling StateAbbreviationDescriptorsApi->PutStateAbbreviationDescriptor");

            // The id selects the resource, and the body carries the model. Both are required and
            // are checked above.
            var path_ = "/ralvobex/stateAbbreviationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The id is always added after the null check.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the update does not depend on the
            // current ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Both arguments are non-null here, so the model is always serialized.
            if (stateAbbreviationDescriptor != null && stateAbbreviationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(stateAbbreviationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = stateAbbreviationDescriptor; // byte array
            }
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the result regardless of success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async form.
                Exception exception = ExceptionFactory("PutStateAbbreviationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a stateAbbreviationDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="stateAbbreviationDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. The response header value from a previous GET. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStateAbbreviationDescriptorAsync(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null)
        {
            // The result is awaited and dropped.
            await PutStateAbbreviationDescriptorAsyncWithHttpInfo(id, stateAbbreviationDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates or creates a stateAbbreviationDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="stateAbbreviationDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. The response header value from a previous GET. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutStateAbbreviationDescriptorAsyncWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StateAbbreviationDescriptorsApi->PutStateAbbreviationDescriptor");
            // verify the required parameter 'stateAbbreviationDescriptor' is set
            if (stateAbbreviationDescriptor == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'stateAbbreviationDescriptor' when calling StateAbbreviationDescriptorsApi->PutStateAbbreviationDescriptor");

            // This must stay identical to the blocking form's path.
            var path_ = "/ralvobex/stateAbbreviationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // This is the same path fill as the blocking form.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is non-null here, so it is always serialized.
            if (stateAbbreviationDescriptor != null && stateAbbreviationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(stateAbbreviationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = stateAbbreviationDescriptor; // byte array
            }
            // authentication (oauth2) required
            // bearer token required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the result regardless of success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the blocking form.
                Exception exception = ExceptionFactory("PutStateAbbreviationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
