using MelbeLix.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class CohortsApi : ICohortsApi, IApiAccessor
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
            // Reads through Configuration.ApiClient each time, so it reflects whatever client the
            // configuration currently holds.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public NorlaNix.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public NorlaNix.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate with more than one target is refused because only one exception could
                // be returned from the invocation. The check runs on every read, so each API call
                // below can throw InvalidOperationException here before it inspects the response.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// This placeholder returns null, so no response would ever be turned into an exception.
        /// Both constructors overwrite it with Configuration.DefaultExceptionFactory, so it only
        /// applies if that assignment is removed.
        /// </summary>
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary without copying it, so later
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
            // Writes to the shared Configuration. When the parameterless constructor was used,
            // that is Configuration.Default, so every instance built that way sees the change.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CohortsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public CohortsApi(NorlaNix.Client.Configuration configuration = null)
        {
            // use Configuration object
            if (configuration == null)
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;
            // A null configuration means the shared Configuration.Default. Header or token changes
            // made through it affect every other user of the default.
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CohortsApi"/> class
        /// using basePath string
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <returns></returns>
        public CohortsApi(string basePath)
        {
            // Each call builds its own Configuration, so default headers and tokens are not shared
            // with other instances.
            this.Configuration = new NorlaNix.Client.Configuration { BasePath = basePath };
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes a cohort resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        public void DeleteCohortById(string id, string ifMatch = null)
        {
            // The wrapper drops the status code and headers. Callers that need them, such as a new
            // ETag, must call DeleteCohortByIdWithHttpInfo instead.
            DeleteCohortByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a cohort resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteCohortByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->DeleteCohortById");

            // "{id}" is filled from pathParams under the same key. The template name and the key
            // must match exactly.
            var path = "/ralvobex/cohorts/{id}";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            // This starts as a copy, so adding Accept below does not change
            // Configuration.DefaultHeader.
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
            // If the default headers already hold an "Accept" key, Dictionary.Add throws
            // ArgumentException here, because operationHeaderParams starts as a copy of them.
            if (httpHeaderAccept != null)
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            object postBody = null;

            // add default header, if any
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            // Always true here, because the null guard above has already thrown for a null id.
            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added after the merge with Add, not the indexer, so a default header already named
            // If-Match makes this throw ArgumentException. Null leaves the header out and the
            // delete is unconditional.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer replaces any Authorization entry from the default headers. When
                // AccessToken is null or empty, no header is written here, and whatever the
                // defaults carry is sent as is.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The factory sees every response, success or failure, and decides which ones become
            // exceptions. A null factory skips the check, so error responses come back as ordinary
            // ApiResponse values.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCohortById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name. Data is
            // always null for DELETE, so callers read the outcome from the status code and
            // headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null); ;
        }

        /// <summary>
        /// Deletes a cohort resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteCohortByIdAsync(string id, string ifMatch = null)
        {
            await DeleteCohortByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a cohort resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCohortByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->DeleteCohortById");

            // Mirrors DeleteCohortByIdWithHttpInfo step for step. A header, path or factory change
            // made in one twin must be made in the other as well.
            var path = "/ralvobex/cohorts/{id}";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
            // Throws ArgumentException if the default headers already hold an "Accept" key. See
            // the sync twin.
            if (httpHeaderAccept != null)
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            object postBody = null;

            // add default header, if any
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added after the merge, so a default If-Match header makes Add throw.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites any default Authorization header. With an empty token, the
                // defaults decide what is sent.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here is the one the factory reports. It must stay
                // "DeleteCohortById" to match the sync twin.
                Exception exception = ExceptionFactory("DeleteCohortById", response);
                if (exception != null) throw exception;
            }

            // Data stays null. Duplicate response header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Retrieves deleted <see cref=\&quot;cohorts\&quot;/> resources based on change version stamps.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window (inclusive). (optional)</param>
        /// <returns>List&lt;RalvoBexCohort&gt;</returns>
        public List<RalvoBexCohort> DeletesCohorts(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
            // Only Data is returned. The status code and headers, including any Total-Count, are
            // lost, so use the WithHttpInfo form when they matter.
            ApiResponse<List<RalvoBexCohort>> localVarResponse = DeletesCohortsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted <see cref=\&quot;cohorts\&quot;/> resources based on change version stamps.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window (inclusive). (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCohort&gt;</returns>
        public ApiResponse<List<RalvoBexCohort>> DeletesCohortsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // This is a separate resource from "/ralvobex/cohorts". It lists deleted cohorts, not
            // live ones.
            var path = "/ralvobex/cohorts/deletes";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            object postBody = null;

            // add default header, if any
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            // Each paging or window parameter is sent only when it is non-null, so a null leaves
            // the server default in force. For example, offset=50 with limit=25 skips 50 items and
            // returns at most items 51 to 75.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The window is exclusive at the low end and inclusive at the high end. With
            // minChangeVersion=100 and maxChangeVersion=200, deletions stamped 101 to 200 are
            // returned. The next window should then start with minChangeVersion=200 so nothing is
            // repeated or skipped.
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This replaces any default Authorization entry. It is skipped when the token is
                // null or empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // A thrown exception here means Deserialize is never reached for a response the
            // factory rejects.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCohorts", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns a List<RalvoBexCohort> or null. An empty JSON
            // array gives an empty list, not null.
            return new ApiResponse<List<RalvoBexCohort>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohort>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohort>)));

        }

        /// <summary>
        /// Retrieves deleted <see cref=\&quot;cohorts\&quot;/> resources based on change version stamps.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window (inclusive). (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCohort&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCohort>> DeletesCohortsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
            // Only Data is returned. The status code and response headers are discarded.
            ApiResponse<List<RalvoBexCohort>> localVarResponse = await DeletesCohortsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted <see cref=\&quot;cohorts\&quot;/> resources based on change version stamps.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window (inclusive). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCohort&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCohort>>> DeletesCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // Same deletes endpoint as the sync twin. Keep the two paths identical.
            var path = "/ralvobex/cohorts/deletes";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            object postBody = null;

            // add default header, if any
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            // A null argument omits the parameter entirely. Zero is sent as "0", because only null
            // is skipped.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The min bound is exclusive and the max bound inclusive. For example, 100 and 200
            // return change versions 101 to 200.
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory name must stay "DeletesCohorts" to match the sync twin.
                Exception exception = ExceptionFactory("DeletesCohorts", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws on repeated response header names. The body is cast to
            // List<RalvoBexCohort>.
            return new ApiResponse<List<RalvoBexCohort>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohort>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohort>)));

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="cohortIdentifier"></param>
        /// <param name="educationOrganizationId"></param>
        /// <param name="academicSubjectDescriptor"></param>
        /// <param name="cohortScopeDescriptor"></param>
        /// <param name="cohortTypeDescriptor"></param>
        /// <param name="cohortDescription"></param>
        /// <param name="id"></param>
        /// <returns>List&lt;RalvoBexCohort&gt;</returns>
        public List<RalvoBexCohort> GetCohorts(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null)
        {
            // Returning only Data discards the Total-Count header that totalCount asks for. Use
            // GetCohortsWithHttpInfo to read it.
            ApiResponse<List<RalvoBexCohort>> localVarResponse = GetCohortsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, cohortIdentifier, educationOrganizationId, academicSubjectDescriptor, cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription, id);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="cohortIdentifier"></param>
        /// <param name="educationOrganizationId"></param>
        /// <param name="academicSubjectDescriptor"></param>
        /// <param name="cohortScopeDescriptor"></param>
        /// <param name="cohortTypeDescriptor"></param>
        /// <param name="cohortDescription"></param>
        /// <param name="id"></param>
        /// <returns>ApiResponse of List&lt;RalvoBexCohort&gt;</returns>
        public ApiResponse<List<RalvoBexCohort>> GetCohortsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null)
        {

            // Used both for this filtered listing and for POST. Only the HTTP method differs.
            var path = "/ralvobex/cohorts";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            object postBody = null;

            // add default header, if any
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            // Every filter below is sent only when non-null, and all of them are combined in one
            // query. Passing none lists cohorts with only the server's default paging.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The min bound is exclusive and the max bound inclusive. minChangeVersion=100 with
            // maxChangeVersion=200 covers 101 to 200.
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // When this is true, the count arrives in the Total-Count response header, not in the
            // body. Null or false gives no header.
            if (totalCount != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Strings are sent as given. An empty string is not null, so it is still sent as an
            // empty filter value.
            if (cohortIdentifier != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (cohortScopeDescriptor != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortScopeDescriptor", cohortScopeDescriptor)); // query parameter
            if (cohortTypeDescriptor != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortTypeDescriptor", cohortTypeDescriptor)); // query parameter
            if (cohortDescription != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortDescription", cohortDescription)); // query parameter
            // This id is a query filter here, unlike the path id of the by-id calls.
            if (id != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites any default Authorization entry. It is skipped for an empty
                // token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The factory sees the response before deserialization, so rejected responses never
            // reach Deserialize.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohorts", response);
                if (exception != null) throw exception;
            }

            // The cast expects a List<RalvoBexCohort> or null from Deserialize.
            return new ApiResponse<List<RalvoBexCohort>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohort>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohort>)));

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="cohortIdentifier"></param>
        /// <param name="educationOrganizationId"></param>
        /// <param name="academicSubjectDescriptor"></param>
        /// <param name="cohortScopeDescriptor"></param>
        /// <param name="cohortTypeDescriptor"></param>
        /// <param name="cohortDescription"></param>
        /// <param name="id"></param>
        /// <returns>Task of List&lt;RalvoBexCohort&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCohort>> GetCohortsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null)
        {
            // Only Data is returned, so the Total-Count header is not available from this form.
            ApiResponse<List<RalvoBexCohort>> localVarResponse = await GetCohortsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, cohortIdentifier, educationOrganizationId, academicSubjectDescriptor, cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription, id);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="cohortIdentifier"></param>
        /// <param name="educationOrganizationId"></param>
        /// <param name="academicSubjectDescriptor"></param>
        /// <param name="cohortScopeDescriptor"></param>
        /// <param name="cohortTypeDescriptor"></param>
        /// <param name="cohortDescription"></param>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCohort&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCohort>>> GetCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null)
        {

            // Mirrors GetCohortsWithHttpInfo. Filter names and order must match between the two.
            var path = "/ralvobex/cohorts";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            object postBody = null;

            // add default header, if any
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            // Null parameters are left off the query. Non-null values, including zero and false,
            // are sent.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The count is returned in the Total-Count header only when this is true.
            if (totalCount != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (cohortIdentifier != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (cohortScopeDescriptor != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortScopeDescriptor", cohortScopeDescriptor)); // query parameter
            if (cohortTypeDescriptor != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortTypeDescriptor", cohortTypeDescriptor)); // query parameter
            if (cohortDescription != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortDescription", cohortDescription)); // query parameter
            if (id != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name "GetCohorts" must match the sync twin for the factory.
                Exception exception = ExceptionFactory("GetCohorts", response);
                if (exception != null) throw exception;
            }

            // Duplicate response header names make ToDictionary throw.
            return new ApiResponse<List<RalvoBexCohort>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohort>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohort>)));

        }

        /// <summary>
        /// Retrieves a specific cohort resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexCohort</returns>
        public RalvoBexCohort GetCohortsById(string id, string ifNoneMatch = null)
        {
            // The ETag header is dropped here. Call GetCohortsByIdWithHttpInfo to keep it for a
            // later If-Match or If-None-Match.
            ApiResponse<RalvoBexCohort> localVarResponse = GetCohortsByIdWithHttpInfo(id, ifNoneMatch);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific cohort resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCohort</returns>
        public ApiResponse<RalvoBexCohort> GetCohortsByIdWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->GetCohortsById");

            // Filled from pathParams["id"]. The key must match the "{id}" template name.
            var path = "/ralvobex/cohorts/{id}";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            object postBody = null;

            // add default header, if any
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            // Always true, because a null id has already thrown above.
            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added after the merge, so a default header named If-None-Match makes Add throw. When
            // it matches, what comes back for an unchanged resource is decided by the server and
            // then by ExceptionFactory.
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // Rejected responses throw before deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohortsById", response);
                if (exception != null) throw exception;
            }

            // Response headers, including ETag, are kept in the ApiResponse. Data is whatever
            // Deserialize yields for the body.
            return new ApiResponse<RalvoBexCohort>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCohort)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCohort)));
        }

        /// <summary>
        /// Retrieves a specific cohort resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexCohort</returns>
        public async System.Threading.Tasks.Task<RalvoBexCohort> GetCohortsByIdAsync(string id, string ifNoneMatch = null)
        {
            // Only Data is returned, and the ETag header is lost.
            ApiResponse<RalvoBexCohort> localVarResponse = await GetCohortsByIdAsyncWithHttpInfo(id, ifNoneMatch);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific cohort resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCohort)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCohort>> GetCohortsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->GetCohortsById");

            // Mirrors the sync by-id call. Keep the conditional header name identical in both.
            var path = "/ralvobex/cohorts/{id}";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            object postBody = null;

            // add default header, if any
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added after the merge with Add, so a default If-None-Match header makes this throw.
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This replaces any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name "GetCohortsById" must match the sync twin.
                Exception exception = ExceptionFactory("GetCohortsById", response);
                if (exception != null) throw exception;
            }

            // Headers keep the ETag for later conditional requests.
            return new ApiResponse<RalvoBexCohort>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCohort)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCohort)));
        }


        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cohort">The JSON representation of the Cohort resource to be created or updated.</param>
        /// <returns></returns>
        public void PostCohort(RalvoBexCohort cohort)
        {
            // The status code and headers are dropped. Use PostCohortWithHttpInfo to see them.
            PostCohortWithHttpInfo(cohort);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cohort">The JSON representation of the Cohort resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostCohortWithHttpInfo(RalvoBexCohort cohort)
        {
            // verify the required parameter 'cohort' is set
            if (cohort == null)
                throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PostCohort");

            // POST to the collection path creates or updates by the resource's natural key, so
            // posting the same key twice targets one record.
            var path = "/ralvobex/cohorts";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            // The body stays null only until the branch below assigns it.
            var postBody = (object)null;

            // A RalvoBexCohort can never have type byte[], so this branch always serializes the
            // object to JSON for the request body.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(cohort);
            else
                postBody = cohort;
            // Default headers are copied in before the merge. The operation's Accept still wins,
            // because its sequence comes first.
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // Every response goes through the factory. A null factory lets errors return as normal
            // results.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCohort", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Callers read the outcome from the status code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null); ;
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cohort">The JSON representation of the Cohort resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostCohortAsync(RalvoBexCohort cohort)
        {
            // Awaiting the WithHttpInfo call surfaces factory exceptions to the caller.
            await PostCohortAsyncWithHttpInfo(cohort);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cohort">The JSON representation of the Cohort resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCohortAsyncWithHttpInfo(RalvoBexCohort cohort)
        {
            // verify the required parameter 'cohort' is set
            if (cohort == null)
                throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PostCohort");

            // Mirrors the sync POST. Keep the path and body handling identical.
            var path = "/ralvobex/cohorts";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            var postBody = (object)null;

            // Always true for a non-null RalvoBexCohort, so the body is serialized JSON.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(cohort);
            else
                postBody = cohort;
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name "PostCohort" must match the sync twin.
                Exception exception = ExceptionFactory("PostCohort", response);
                if (exception != null) throw exception;
            }

            // Data stays null. Duplicate response header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Updates a cohort resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to update.</param>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        public void PutCohort(string id, RalvoBexCohort cohort, string ifMatch = null)
        {
            // The status code and headers are dropped, including any new ETag.
            PutCohortWithHttpInfo(id, cohort, ifMatch);
        }

        /// <summary>
        /// Updates a cohort resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to update.</param>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutCohortWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->PutCohort");
            // verify the required parameter 'cohort' is set
            if (cohort == null)
                throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PutCohort");

            // The id in the path selects the record, separately from the body.
            var path = "/ralvobex/cohorts/{id}";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            var postBody = (object)null;

            // A RalvoBexCohort is never a byte[], so the body is always the serialized JSON.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(cohort);
            else
                postBody = cohort;
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            // Always true, because the null guard above already threw for a null id.
            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added after the merge, so a default If-Match header makes Add throw. Null sends an
            // unconditional update.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides which status codes become exceptions.
                Exception exception = ExceptionFactory("PutCohort", response);
                if (exception != null) throw exception;
            }

            // Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null); ;
        }

        /// <summary>
        /// Updates a cohort resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to update.</param>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutCohortAsync(string id, RalvoBexCohort cohort, string ifMatch = null)
        {
            // Awaiting surfaces factory exceptions to the caller.
            await PutCohortAsyncWithHttpInfo(id, cohort, ifMatch);
        }

        /// <summary>
        /// Updates a cohort resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Cohort resource to update.</param>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCohortAsyncWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->PutCohort");
            // verify the required parameter 'cohort' is set
            if (cohort == null)
                throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PutCohort");

            // Mirrors the sync PUT. Path, headers and checks must stay in step.
            var path = "/ralvobex/cohorts/{id}";

            var headerParams = new Dictionary<String, String>();
            var formParams = new Dictionary<String, String>();
            var operationHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var queryParams = new List<KeyValuePair<String, String>>();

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
                operationHeaderParams.Add("Accept", httpHeaderAccept);

            var postBody = (object)null;

            if (cohort != null && cohort.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(cohort);
            else
                postBody = cohort;
            foreach (var defaultHeader in this.Configuration.DefaultHeader)
                headerParams.Add(defaultHeader.Key, defaultHeader.Value);

            var fileParams = new Dictionary<String, FileParameter>();

            // add operation-specific header parameters together with the default header parameters
            headerParams = operationHeaderParams.Concat(headerParams).GroupBy(kv => kv.Key)
            .ToDictionary(grp => grp.Key, grp => grp.First().Value);

            // "pathParams" maps a template path parameter to its actual value, e.g. {"format", "json"}
            var pathParams = new Dictionary<String, String>();

            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added with Add after the merge, so it throws if defaults already hold If-Match.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (apiKey) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name "PutCohort" must match the sync twin.
                Exception exception = ExceptionFactory("PutCohort", response);
                if (exception != null) throw exception;
            }

            // Data stays null. Duplicate response header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
