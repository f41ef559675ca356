using System;
using System.Collections;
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
    public class LearningStandardCategoryDescriptorsApi : ILearningStandardCategoryDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Sets the Exception Factory
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // The getter rejects a delegate with more than one target because each call site
                // invokes it once and uses a single returned exception, so only one handler's
                // result could ever be honoured.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The value is read from the RestSharp client on every call, so it reflects the
            // client's current base URL rather than a cached string.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the Configuration.
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LearningStandardCategoryDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The API base path</param>
        public LearningStandardCategoryDescriptorsApi(String basePath)
        {
            // This constructor builds a private Configuration for this instance, so changing its
            // headers or token affects no other API object.
            this.Configuration = new NorlaNix.Client.Configuration { BasePath = basePath };

            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LearningStandardCategoryDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public LearningStandardCategoryDescriptorsApi(NorlaNix.Client.Configuration configuration = null)
        {
            // A null argument falls back to the shared Configuration.Default, so every instance
            // built this way sees the same headers, token and client.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = NorlaNix.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // The factory is set after Configuration so that both constructors end with the same
            // exception behaviour.
            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        #endregion

        #region Default Headers

        /// <summary>
        /// Gets the list of default header.
        /// </summary>
        /// <returns>Dictionary of default header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live DefaultHeader instead of copying it, so later
            // changes to the configuration still show through this view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        #endregion

        #region  Operations

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the current version of the resource does not match the given ETag value. (optional)</param>
        public void DeleteLearningStandardCategoryDescriptorById (string id, string ifMatch = null)
        {
             // Only the status is discarded here. Failures still surface as exceptions raised
             // inside the WithHttpInfo call.
             DeleteLearningStandardCategoryDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the current version of the resource does not match the given ETag value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteLearningStandardCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->DeleteLearningStandardCategoryDescriptorById");

            // The {id} placeholder is filled from pathParams by the API client, so the key added
            // below must be exactly "id".
            var path_ = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies the configured default headers into a fresh dictionary, so headers
            // added for this request never leak into Configuration.DefaultHeader or into other
            // calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws if the key is already present, so DefaultHeader must not
            // already hold an "Accept" entry.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id was checked for null above, so this guard always passes. The value goes into
            // the path rather than the query.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This header is added with Add, not the indexer, so an "If-Match" entry in
            // DefaultHeader makes this call throw instead of being overridden.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The cast keeps the numeric HTTP status even when it has no named HttpStatusCode
            // member.
            int statusCode = (int) response.StatusCode;

            // The factory sees the raw response before any body is read, so an error status can
            // raise here without the payload ever being parsed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteLearningStandardCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws on duplicate keys, so response header names must be unique. The
            // body is always null because DELETE returns no model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the current version of the resource does not match the given ETag value. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteLearningStandardCategoryDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // Awaiting here means exceptions from the request or the exception factory propagate
             // through the returned task.
             await DeleteLearningStandardCategoryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the current version of the resource does not match the given ETag value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLearningStandardCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->DeleteLearningStandardCategoryDescriptorById");

            var path_ = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match goes out only when supplied. Without it, the delete is unconditional on the
            // resource version.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here lets a custom factory tell calls apart when they
                // share one response shape.
                Exception exception = ExceptionFactory("DeleteLearningStandardCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to SoftDelete resources, in which the resource still exists but will not be returned by any API calls.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates that the list of deleted resources should only contain changes from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete> DeletesLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so response headers such as Total-Count are lost. Callers
             // that need them use the WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> localVarResponse = DeletesLearningStandardCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to SoftDelete resources, in which the resource still exists but will not be returned by any API calls.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates that the list of deleted resources should only contain changes from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete> > DeletesLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/learningStandardCategoryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional filter is sent only when it is non-null, so an omitted value leaves
            // the server default in effect rather than sending an empty parameter.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // The documented ceiling for limit is 500. No client-side check enforces it, so larger
            // values are left to the server.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount must be true for the Total-Count header to carry a number. When it is
            // false or omitted, that header holds null.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a request header, not a query parameter, and is sent as the
            // string form of the boolean.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens only after the exception factory has had a chance to throw,
            // so a non-success body is not parsed as a list.
            return new ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to SoftDelete resources, in which the resource still exists but will not be returned by any API calls.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates that the list of deleted resources should only contain changes from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> DeletesLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> localVarResponse = await DeletesLearningStandardCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to SoftDelete resources, in which the resource still exists but will not be returned by any API calls.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates that the list of deleted resources should only contain changes from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>>> DeletesLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/learningStandardCategoryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This is the same header rule as the synchronous variant. A "Use-Snapshot" entry in
            // DefaultHeader makes Add throw.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="pageToken">Indicates there are more results available. The next request should set pageToken to the value returned by the previous request. (optional)</param>
        /// <param name="pageSize">Sets the maximum number of items returned in each batch. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="codeValue">The descriptor value. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the descriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the descriptor. (optional)</param>
        /// <param name="id">A unique identifier for a resource. (optional)</param>
        /// <param name="_namespace">The namespace for a set of related descriptors. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the list of resources should only contain items from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>List&lt;RalvoBexLearningStandardCategoryDescriptor&gt;</returns>
        public List<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>> localVarResponse = GetLearningStandardCategoryDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             // The headers, including any Total-Count value, are dropped.
             // GetLearningStandardCategoryDescriptorsWithHttpInfo keeps them.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="pageToken">Indicates there are more results available. The next request should set pageToken to the value returned by the previous request. (optional)</param>
        /// <param name="pageSize">Sets the maximum number of items returned in each batch. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="codeValue">The descriptor value. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the descriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the descriptor. (optional)</param>
        /// <param name="id">A unique identifier for a resource. (optional)</param>
        /// <param name="_namespace">The namespace for a set of related descriptors. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the list of resources should only contain items from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLearningStandardCategoryDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexLearningStandardCategoryDescriptor> > GetLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/learningStandardCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is passed through unchanged. It is meant to be the value the previous
            // response returned, and it needs no parsing here.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // pageSize has the same documented ceiling of 500 as limit.
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // DateTime filters are turned into text by ParameterToKeyValuePairs, so their wire
            // format is decided by the API client, not here.
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The parameter is named _namespace because namespace is a C# keyword, but the wire
            // name stays "namespace".
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // The snapshot flag is a header, so it is sent independently of the query filters
            // above.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the public method, not the HTTP path, so factories that key on
                // it must use these method names.
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns the requested list type. A body of another
            // shape fails here or inside Deserialize.
            return new ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLearningStandardCategoryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLearningStandardCategoryDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="pageToken">Indicates there are more results available. The next request should set pageToken to the value returned by the previous request. (optional)</param>
        /// <param name="pageSize">Sets the maximum number of items returned in each batch. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="codeValue">The descriptor value. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the descriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the descriptor. (optional)</param>
        /// <param name="id">A unique identifier for a resource. (optional)</param>
        /// <param name="_namespace">The namespace for a set of related descriptors. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the list of resources should only contain items from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLearningStandardCategoryDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>> localVarResponse = await GetLearningStandardCategoryDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="pageToken">Indicates there are more results available. The next request should set pageToken to the value returned by the previous request. (optional)</param>
        /// <param name="pageSize">Sets the maximum number of items returned in each batch. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="codeValue">The descriptor value. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the descriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the descriptor. (optional)</param>
        /// <param name="id">A unique identifier for a resource. (optional)</param>
        /// <param name="_namespace">The namespace for a set of related descriptors. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the list of resources should only contain items from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLearningStandardCategoryDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>>> GetLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/learningStandardCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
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

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLearningStandardCategoryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLearningStandardCategoryDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that the resource, if found, should only be returned if it belongs to the latest available snapshot. This will disallow returned items from having changes newer than the gap start of the latest snapshot. (optional)</param>
        /// <returns>RalvoBexLearningStandardCategoryDescriptor</returns>
        public RalvoBexLearningStandardCategoryDescriptor GetLearningStandardCategoryDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexLearningStandardCategoryDescriptor> localVarResponse = GetLearningStandardCategoryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that the resource, if found, should only be returned if it belongs to the latest available snapshot. This will disallow returned items from having changes newer than the gap start of the latest snapshot. (optional)</param>
        /// <returns>ApiResponse of RalvoBexLearningStandardCategoryDescriptor</returns>
        public ApiResponse< RalvoBexLearningStandardCategoryDescriptor > GetLearningStandardCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->GetLearningStandardCategoryDescriptorsById");

            var path_ = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is bound to the path. The optional id filter on the list call goes into the
            // query instead.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries a previously returned ETag, so an unchanged resource can be
            // answered without a body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // When no body comes back, what Deserialize yields for the model is decided by the API
            // client. Data may then not hold a populated resource.
            return new ApiResponse<RalvoBexLearningStandardCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLearningStandardCategoryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLearningStandardCategoryDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that the resource, if found, should only be returned if it belongs to the latest available snapshot. This will disallow returned items from having changes newer than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of RalvoBexLearningStandardCategoryDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexLearningStandardCategoryDescriptor> localVarResponse = await GetLearningStandardCategoryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that the resource, if found, should only be returned if it belongs to the latest available snapshot. This will disallow returned items from having changes newer than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLearningStandardCategoryDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->GetLearningStandardCategoryDescriptorsById");

            var path_ = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexLearningStandardCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLearningStandardCategoryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLearningStandardCategoryDescriptor)));
        }

        /// <summary>
        /// Retrieves the number of partitions of the snapshot for paging purposes, with the ability to filter the results based on one or more query parameters.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Partition number for a paged snapshot, used to retrieve a portion of a partitioned snapshot. (optional)</param>
        /// <param name="minChangeVersion">Used in API synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in API synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue">The descriptor value. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the descriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the descriptor. (optional)</param>
        /// <param name="id">A unique identifier for a resource. (optional)</param>
        /// <param name="_namespace">The namespace for a set of related descriptors. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the list of resources should only contain items from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetLearningStandardCategoryDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetLearningStandardCategoryDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves the number of partitions of the snapshot for paging purposes, with the ability to filter the results based on one or more query parameters.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Partition number for a paged snapshot, used to retrieve a portion of a partitioned snapshot. (optional)</param>
        /// <param name="minChangeVersion">Used in API synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in API synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue">The descriptor value. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the descriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the descriptor. (optional)</param>
        /// <param name="id">A unique identifier for a resource. (optional)</param>
        /// <param name="_namespace">The namespace for a set of related descriptors. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the list of resources should only contain items from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse<InlineResponse200> GetLearningStandardCategoryDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            // The partitions endpoint takes the same filters as the list call but no paging or
            // totalCount, since it reports partition information rather than items.
            var path_ = "/ralvobex/learningStandardCategoryDescriptors/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number selects one partition. Leaving it null omits the parameter.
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

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // InlineResponse200 is the generated model for this endpoint's response body. Its
            // fields are defined elsewhere.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Retrieves the number of partitions of the snapshot for paging purposes, with the ability to filter the results based on one or more query parameters.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Partition number for a paged snapshot, used to retrieve a portion of a partitioned snapshot. (optional)</param>
        /// <param name="minChangeVersion">Used in API synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in API synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue">The descriptor value. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the descriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the descriptor. (optional)</param>
        /// <param name="id">A unique identifier for a resource. (optional)</param>
        /// <param name="_namespace">The namespace for a set of related descriptors. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the list of resources should only contain items from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetLearningStandardCategoryDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetLearningStandardCategoryDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves the number of partitions of the snapshot for paging purposes, with the ability to filter the results based on one or more query parameters.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Partition number for a paged snapshot, used to retrieve a portion of a partitioned snapshot. (optional)</param>
        /// <param name="minChangeVersion">Used in API synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in API synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue">The descriptor value. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The effective begin date for the descriptor. (optional)</param>
        /// <param name="effectiveEndDate">The effective end date for the descriptor. (optional)</param>
        /// <param name="id">A unique identifier for a resource. (optional)</param>
        /// <param name="_namespace">The namespace for a set of related descriptors. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that the list of resources should only contain items from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetLearningStandardCategoryDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/learningStandardCategoryDescriptors/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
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

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

        }

        /// <summary>
        /// Retrieves key changes based on change version.  Key changes occur when the value replica table's business key changes and the value replica table record is subsequently updated, creating a new DeletedResource record for the previous key.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates that the list of deleted resources should only contain changes from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange> KeyChangesLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> localVarResponse = KeyChangesLearningStandardCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes based on change version.  Key changes occur when the value replica table's business key changes and the value replica table record is subsequently updated, creating a new DeletedResource record for the previous key.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates that the list of deleted resources should only contain changes from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange> > KeyChangesLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Key changes have their own path but share the deletes endpoint's parameter set and
            // header handling.
            var path_ = "/ralvobex/learningStandardCategoryDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // As with deletes, useSnapshot limits results to the latest snapshot and constrains
            // how low minChangeVersion may be.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Each item is a key-change record, so an empty list means no key changes in the
            // requested range.
            return new ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>)));
        }

        /// <summary>
        /// Retrieves key changes based on change version.  Key changes occur when the value replica table's business key changes and the value replica table record is subsequently updated, creating a new DeletedResource record for the previous key.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates that the list of deleted resources should only contain changes from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> KeyChangesLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> localVarResponse = await KeyChangesLearningStandardCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes based on change version.  Key changes occur when the value replica table's business key changes and the value replica table record is subsequently updated, creating a new DeletedResource record for the previous key.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. The maximum allowed value is 500.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response.  If set to false, 'null' will be returned in the Total-Count header.  (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates that the list of deleted resources should only contain changes from the latest available snapshot. This will disallow minChangeVersion from being less than the gap start of the latest snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>>> KeyChangesLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/learningStandardCategoryDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources using a client assigned natural key value.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        public void PostLearningStandardCategoryDescriptor (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor)
        {
             // This is a POST to the collection with no id, so the server matches on the
             // resource's natural key to decide between create and update.
             PostLearningStandardCategoryDescriptorWithHttpInfo(learningStandardCategoryDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources using a client assigned natural key value.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostLearningStandardCategoryDescriptorWithHttpInfo (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor)
        {
            // verify the required parameter 'learningStandardCategoryDescriptor' is set
            if (learningStandardCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'learningStandardCategoryDescriptor' when calling LearningStandardCategoryDescriptorsApi->PostLearningStandardCategoryDescriptor");

            var path_ = "/ralvobex/learningStandardCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized to a JSON string before sending, matching the
            // application/json content type chosen above.
            if (learningStandardCategoryDescriptor != null && learningStandardCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(learningStandardCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = learningStandardCategoryDescriptor; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Create and update share one status path. A success returns no model, so a caller
                // who wants to tell them apart needs the status code from the WithHttpInfo
                // variant.
                Exception exception = ExceptionFactory("PostLearningStandardCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // The response headers are kept because the result has no body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources using a client assigned natural key value.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostLearningStandardCategoryDescriptorAsync (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor)
        {
             await PostLearningStandardCategoryDescriptorAsyncWithHttpInfo(learningStandardCategoryDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources using a client assigned natural key value.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostLearningStandardCategoryDescriptorAsyncWithHttpInfo (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor)
        {
            // verify the required parameter 'learningStandardCategoryDescriptor' is set
            if (learningStandardCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'learningStandardCategoryDescriptor' when calling LearningStandardCategoryDescriptorsApi->PostLearningStandardCategoryDescriptor");

            var path_ = "/ralvobex/learningStandardCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (learningStandardCategoryDescriptor != null && learningStandardCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(learningStandardCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = learningStandardCategoryDescriptor; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostLearningStandardCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation can be used to update or create a resource using a client-provided identifier-based address.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the current version of the resource does not match the given ETag value. (optional)</param>
        public void PutLearningStandardCategoryDescriptor (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null)
        {
             // PUT addresses the resource by id in the path, unlike POST, which relies on the
             // natural key in the body.
             PutLearningStandardCategoryDescriptorWithHttpInfo(id, learningStandardCategoryDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation can be used to update or create a resource using a client-provided identifier-based address.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the current version of the resource does not match the given ETag value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutLearningStandardCategoryDescriptorWithHttpInfo (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->PutLearningStandardCategoryDescriptor");
            // verify the required parameter 'learningStandardCategoryDescriptor' is set
            if (learningStandardCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'learningStandardCategoryDescriptor' when calling LearningStandardCategoryDescriptorsApi->PutLearningStandardCategoryDescriptor");

            var path_ = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Both id and body were checked as required above, so this guard and the body check
            // below always take the true branch.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sending an ETag as If-Match makes the update depend on the resource's current
            // version matching it.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (learningStandardCategoryDescriptor != null && learningStandardCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // The body is serialized the same way as for POST. Only the method and the id path
                // differ.
                postBody = Configuration.ApiClient.Serialize(learningStandardCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = learningStandardCategoryDescriptor; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The exception factory decides which statuses throw. Any response it lets through
                // is returned as success.
                Exception exception = ExceptionFactory("PutLearningStandardCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation can be used to update or create a resource using a client-provided identifier-based address.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the current version of the resource does not match the given ETag value. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutLearningStandardCategoryDescriptorAsync (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null)
        {
             await PutLearningStandardCategoryDescriptorAsyncWithHttpInfo(id, learningStandardCategoryDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation can be used to update or create a resource using a client-provided identifier-based address.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the current version of the resource does not match the given ETag value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutLearningStandardCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->PutLearningStandardCategoryDescriptor");
            // verify the required parameter 'learningStandardCategoryDescriptor' is set
            if (learningStandardCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'learningStandardCategoryDescriptor' when calling LearningStandardCategoryDescriptorsApi->PutLearningStandardCategoryDescriptor");

            var path_ = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialization happens after the headers are set, but neither depends on the other,
            // so the order here is not significant.
            if (learningStandardCategoryDescriptor != null && learningStandardCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(learningStandardCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = learningStandardCategoryDescriptor; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared by the sync and async variants, so a factory cannot
                // tell which one made the call.
                Exception exception = ExceptionFactory("PutLearningStandardCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        #endregion
    }
}
