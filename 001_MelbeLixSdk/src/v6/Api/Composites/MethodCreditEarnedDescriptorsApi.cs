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
    public class MethodCreditEarnedDescriptorsApi : IMethodCreditEarnedDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MethodCreditEarnedDescriptorsApi"/> class
        /// using the given base path
        /// </summary>
        /// <param name="basePath">The base path</param>
        public MethodCreditEarnedDescriptorsApi(String basePath)
        {
            // Each instance built from a base path gets its own Configuration, so header and token
            // changes here stay private to it.
            this.Configuration = new Configuration { BasePath = basePath };
            // The factory is assigned after Configuration is set, so both constructors end with
            // the same error handling.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MethodCreditEarnedDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public MethodCreditEarnedDescriptorsApi(Configuration configuration = null)
        {
            // A null argument binds this instance to the shared Configuration.Default. Later
            // changes made through this API, such as AddDefaultHeader, then reach every other user
            // of that default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // The factory is assigned after Configuration is chosen, so both constructors end with
            // the same error handling whichever configuration is used.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads the URL from the RestClient inside ApiClient, not Configuration.BasePath,
            // so it reports the client that will actually send requests.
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
        /// Gets the default header.
        /// </summary>
        /// <value>The default header.</value>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it. Later default
            // headers added to the Configuration show up through the returned view, but callers
            // cannot add to it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds a default header.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This adds to the Configuration's header set, so it changes every later call made
            // with that Configuration, including other API objects that share it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Gets or sets the ExceptionFactory 
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // The getter throws for a multicast delegate because only a single returned
                // exception can be rethrown. The check runs on every read, so every API call fails
                // once a second handler is combined in with +=.
                if (_exceptionFactory != null &&
                    _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }

                return _exceptionFactory;
            }

            set
            {
                _exceptionFactory = value;
            }
        }
        /// <summary>
        /// This initial handler returns null, so no response would ever raise an exception. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory, so it matters only
        /// if the field is read before that assignment.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (string name, IRestResponse response) =>
        {
          //Defaults to null
          return null;
        };

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ChangeVersion value of the resource represented in the If-Match header is compared with the server resource change version to check whether the resource has been changed since the client cached it. (optional)</param>
        /// <returns></returns>
        public void DeleteMethodCreditEarnedDescriptorById(string id, string ifMatch = null)
        {
            // The status code and headers are discarded here, and failures surface only as
            // exceptions from the factory.
            DeleteMethodCreditEarnedDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ChangeVersion value of the resource represented in the If-Match header is compared with the server resource change version to check whether the resource has been changed since the client cached it. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteMethodCreditEarnedDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling MethodCreditEarnedDescriptorsApi->DeleteMethodCreditEarnedDescriptorById");

            // The "{id}" placeholder is filled from pathParams by ApiClient; the key added below
            // must stay exactly "id".
            var path = "/ralvobex/methodCreditEarnedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a new dictionary, so the Accept, If-Match and
            // Authorization entries added below stay with this one request. The copy keeps the
            // default's comparer, so header names differ only by case.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type is chosen from a fixed JSON list even though this request has no
            // body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException if the default headers already hold an
            // "Accept" key. The same applies to "If-Match" and "Snapshot-Identifier" below.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is cast from the HttpStatusCode enum, so a transport failure that
            // produced no HTTP response yields 0.
            int statusCode = (int)response.StatusCode;

            // The factory is consulted after the call returns, whatever the status code. Only a
            // non-null result aborts; otherwise an error response comes back as an ordinary
            // ApiResponse, with its status code visible only through the WithHttpInfo form.
            if (ExceptionFactory != null)
            {
                // The operation name passed here lets the factory word its message; the sync and
                // async forms pass the same name.
                Exception exception = ExceptionFactory("DeleteMethodCreditEarnedDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name. A
            // DELETE has no payload to read, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ChangeVersion value of the resource represented in the If-Match header is compared with the server resource change version to check whether the resource has been changed since the client cached it. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteMethodCreditEarnedDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // The async wrapper keeps the same contract as the sync form: no result, and failures
            // arrive as exceptions from the awaited task.
            await DeleteMethodCreditEarnedDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ChangeVersion value of the resource represented in the If-Match header is compared with the server resource change version to check whether the resource has been changed since the client cached it. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMethodCreditEarnedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling MethodCreditEarnedDescriptorsApi->DeleteMethodCreditEarnedDescriptorById");

            var path = "/ralvobex/methodCreditEarnedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copy of the default headers, as in the sync form, so per-request entries do not leak
            // into the shared set.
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
            // Add throws if "Accept" is already among the default headers, just as in the sync
            // DELETE.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The same post-call error check as the sync form; the two must stay in step, because
            // callers may switch between them.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteMethodCreditEarnedDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Data is null because DELETE returns no body. Repeated response header names make
            // ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete> DeletesMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is returned. The Total-Count header asked for with totalCount is dropped,
            // so callers that need it must use the WithHttpInfo form.
            ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>> localVarResponse = DeletesMethodCreditEarnedDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>> DeletesMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed path with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/methodCreditEarnedDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy of the defaults keeps the Snapshot-Identifier header added below from
            // outliving this request.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Each optional filter is sent only when it has a value, so null leaves the server's
            // default in force. 0 is still sent, because only null is skipped.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are passed through without checking; the
            // client does not enforce min <= max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false is sent explicitly, which is not the same as leaving it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory check so it can be returned with the result
            // when no exception is raised.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesMethodCreditEarnedDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized only after the factory has let the response through. If an
            // error response reaches here, Deserialize is handed that error body.
            return new ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>> DeletesMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The async form likewise returns only Data and drops the Total-Count header.
            ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>> localVarResponse = await DeletesMethodCreditEarnedDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>>> DeletesMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/methodCreditEarnedDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The header dictionary is a per-request copy, as in the sync form.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Query parameters are added in the same order and under the same names as the sync
            // form; keep the two lists identical.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The same factory check as the sync form, run after the awaited call completes.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesMethodCreditEarnedDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens only when the factory returned null for this response.
            return new ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach). The GET operation is used to retrieve resources. Examples:   - /resources?id&#x3D;255901   - /resources?lastModifiedDate&#x3D;2015-01-01   - /resources?name&#x3D;Jones    - /resources/{id} (get by id)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="methodCreditEarnedDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>List&lt;RalvoBexMethodCreditEarnedDescriptor&gt;</returns>
        public List<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null)
        {
            // The Total-Count header and status code are dropped here; use the WithHttpInfo form
            // to page with totalCount.
            ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>> localVarResponse = GetMethodCreditEarnedDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, methodCreditEarnedDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach). The GET operation is used to retrieve resources. Examples:   - /resources?id&#x3D;255901   - /resources?lastModifiedDate&#x3D;2015-01-01   - /resources?name&#x3D;Jones    - /resources/{id} (get by id)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="methodCreditEarnedDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexMethodCreditEarnedDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null)
        {

            // The collection path is shared with POST; only the HTTP method distinguishes them.
            var path = "/ralvobex/methodCreditEarnedDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request copy of the default headers, so adding the snapshot header does not
            // change later calls.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // methodCreditEarnedDescriptorId is a nullable int filter sent as a query parameter,
            // not a path segment; null omits it.
            if (methodCreditEarnedDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "methodCreditEarnedDescriptorId", methodCreditEarnedDescriptorId)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // A null factory result lets any status through to deserialization below.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetMethodCreditEarnedDescriptors", response);
                if (exception != null) throw exception;
            }

            // The result type is a list, so the response body is expected to be a JSON array.
            return new ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexMethodCreditEarnedDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexMethodCreditEarnedDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach). The GET operation is used to retrieve resources. Examples:   - /resources?id&#x3D;255901   - /resources?lastModifiedDate&#x3D;2015-01-01   - /resources?name&#x3D;Jones    - /resources/{id} (get by id)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="methodCreditEarnedDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>Task of List&lt;RalvoBexMethodCreditEarnedDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null)
        {
            // The async wrapper returns only the deserialized list.
            ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>> localVarResponse = await GetMethodCreditEarnedDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, methodCreditEarnedDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach). The GET operation is used to retrieve resources. Examples:   - /resources?id&#x3D;255901   - /resources?lastModifiedDate&#x3D;2015-01-01   - /resources?name&#x3D;Jones    - /resources/{id} (get by id)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="methodCreditEarnedDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexMethodCreditEarnedDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>>> GetMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/methodCreditEarnedDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // As in the sync form, the header copy keeps request-specific entries local.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This must match the sync form's filter names exactly, since the server reads them by
            // name.
            if (methodCreditEarnedDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "methodCreditEarnedDescriptorId", methodCreditEarnedDescriptorId)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The error check runs after the awaited call and before deserializing the body.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetMethodCreditEarnedDescriptors", response);
                if (exception != null) throw exception;
            }

            // This builds the same result shape as the sync form.
            return new ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexMethodCreditEarnedDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexMethodCreditEarnedDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. The GET operation (including GET by ID) is used to retrieve resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ChangeVersion value of the resource represented in the If-None-Match header is compared with the server resource change version to determine whether the resource has been changed and should be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>RalvoBexMethodCreditEarnedDescriptor</returns>
        public RalvoBexMethodCreditEarnedDescriptor GetMethodCreditEarnedDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so a "not modified" reply to ifNoneMatch cannot be told apart
            // here from an empty body; the status is visible only through WithHttpInfo.
            ApiResponse<RalvoBexMethodCreditEarnedDescriptor> localVarResponse = GetMethodCreditEarnedDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. The GET operation (including GET by ID) is used to retrieve resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ChangeVersion value of the resource represented in the If-None-Match header is compared with the server resource change version to determine whether the resource has been changed and should be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>ApiResponse of RalvoBexMethodCreditEarnedDescriptor</returns>
        public ApiResponse<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling MethodCreditEarnedDescriptorsApi->GetMethodCreditEarnedDescriptorsById");

            // The id travels in the path, so the value sent is whatever ParameterToString makes of
            // it.
            var path = "/ralvobex/methodCreditEarnedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request header copy, so If-None-Match and Snapshot-Identifier apply to this
            // call alone.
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
            // Add throws if a default header already uses this name. The same holds for the
            // If-None-Match and Snapshot-Identifier adds that follow.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The factory decides whether a non-success status, such as a missing id, becomes an
            // exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetMethodCreditEarnedDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // A single object is deserialized here, not a list.
            return new ApiResponse<RalvoBexMethodCreditEarnedDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexMethodCreditEarnedDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexMethodCreditEarnedDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. The GET operation (including GET by ID) is used to retrieve resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ChangeVersion value of the resource represented in the If-None-Match header is compared with the server resource change version to determine whether the resource has been changed and should be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>Task of RalvoBexMethodCreditEarnedDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // The async form discards the status and headers, as the sync form does.
            ApiResponse<RalvoBexMethodCreditEarnedDescriptor> localVarResponse = await GetMethodCreditEarnedDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. The GET operation (including GET by ID) is used to retrieve resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ChangeVersion value of the resource represented in the If-None-Match header is compared with the server resource change version to determine whether the resource has been changed and should be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexMethodCreditEarnedDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling MethodCreditEarnedDescriptorsApi->GetMethodCreditEarnedDescriptorsById");

            var path = "/ralvobex/methodCreditEarnedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request header copy, as in the sync GET by id.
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

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The same post-call check as the sync form.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetMethodCreditEarnedDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // A single-object result, deserialized only when the factory let the response through.
            return new ApiResponse<RalvoBexMethodCreditEarnedDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexMethodCreditEarnedDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexMethodCreditEarnedDescriptor)));
        }

        /// <summary>
        /// Retrieves change version key changes. The KEY CHANGES operation is used to retrieve the natural key values for records which were modified due to changes to the primary key.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange> KeyChangesMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so paging metadata in the headers is lost.
            ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>> localVarResponse = KeyChangesMethodCreditEarnedDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version key changes. The KEY CHANGES operation is used to retrieve the natural key values for records which were modified due to changes to the primary key.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>> KeyChangesMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed subpath of the collection, with no path parameters.
            var path = "/ralvobex/methodCreditEarnedDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request header copy, so the snapshot header stays local to this call.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Null filters are left out, and an explicit 0 is still sent.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The error check must come before deserialization, or an error body would be parsed
            // as a key-change list.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesMethodCreditEarnedDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is expected to be a JSON array of key-change entries.
            return new ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>)));
        }

        /// <summary>
        /// Retrieves change version key changes. The KEY CHANGES operation is used to retrieve the natural key values for records which were modified due to changes to the primary key.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>> KeyChangesMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The async wrapper returns only the list.
            ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>> localVarResponse = await KeyChangesMethodCreditEarnedDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version key changes. The KEY CHANGES operation is used to retrieve the natural key values for records which were modified due to changes to the primary key.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier usage (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>>> KeyChangesMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/methodCreditEarnedDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request header copy.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // These query names must match the sync form.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The same factory check as the sync form.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesMethodCreditEarnedDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens only after the factory check passes.
            return new ApiResponse<List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error when the resource natural key has been already mapped to a different existing resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="methodCreditEarnedDescriptor">The JSON representation of the \&quot;methodCreditEarnedDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostMethodCreditEarnedDescriptor(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor)
        {
            // The upsert result carries no body, so only an exception from the factory signals
            // failure.
            PostMethodCreditEarnedDescriptorWithHttpInfo(methodCreditEarnedDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error when the resource natural key has been already mapped to a different existing resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="methodCreditEarnedDescriptor">The JSON representation of the \&quot;methodCreditEarnedDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostMethodCreditEarnedDescriptorWithHttpInfo(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor)
        {
            // verify the required parameter 'methodCreditEarnedDescriptor' is set
            if (methodCreditEarnedDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'methodCreditEarnedDescriptor' when calling MethodCreditEarnedDescriptorsApi->PostMethodCreditEarnedDescriptor");

            // The same collection path as the list GET; only Method.POST distinguishes the
            // operation.
            var path = "/ralvobex/methodCreditEarnedDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request header copy; POST adds no per-call headers beyond Accept and
            // Authorization.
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

            if (methodCreditEarnedDescriptor != null && methodCreditEarnedDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to a JSON string here, before the call, so the body
                // reflects the object's state at this point.
                postBody = this.Configuration.ApiClient.Serialize(methodCreditEarnedDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = methodCreditEarnedDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // POST results carry no data, so the factory is the only way a rejected upsert becomes
            // visible.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostMethodCreditEarnedDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for POST.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error when the resource natural key has been already mapped to a different existing resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="methodCreditEarnedDescriptor">The JSON representation of the \&quot;methodCreditEarnedDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostMethodCreditEarnedDescriptorAsync(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor)
        {
            // The async wrapper returns no value, so failures arrive only as exceptions.
            await PostMethodCreditEarnedDescriptorAsyncWithHttpInfo(methodCreditEarnedDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error when the resource natural key has been already mapped to a different existing resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="methodCreditEarnedDescriptor">The JSON representation of the \&quot;methodCreditEarnedDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostMethodCreditEarnedDescriptorAsyncWithHttpInfo(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor)
        {
            // verify the required parameter 'methodCreditEarnedDescriptor' is set
            if (methodCreditEarnedDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'methodCreditEarnedDescriptor' when calling MethodCreditEarnedDescriptorsApi->PostMethodCreditEarnedDescriptor");

            var path = "/ralvobex/methodCreditEarnedDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request header copy.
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

            if (methodCreditEarnedDescriptor != null && methodCreditEarnedDescriptor.GetType() != typeof(byte[]))
            {
                // The body is serialized before the awaited call, so changes made to the object
                // while the call is in flight are not sent.
                postBody = this.Configuration.ApiClient.Serialize(methodCreditEarnedDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = methodCreditEarnedDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The same post-call check as the sync POST.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostMethodCreditEarnedDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null, and repeated response header names would make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include the resource&#39;s ChangeVersion in the eTag header of your request to ensure you don&#39;t modify stale data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="methodCreditEarnedDescriptor">The JSON representation of the \&quot;methodCreditEarnedDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ChangeVersion value of the resource represented in the If-Match header is compared with the server resource change version to check whether the resource has been changed since the client cached it. (optional)</param>
        /// <returns></returns>
        public void PutMethodCreditEarnedDescriptor(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null)
        {
            // The status and headers are discarded here.
            PutMethodCreditEarnedDescriptorWithHttpInfo(id, methodCreditEarnedDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include the resource&#39;s ChangeVersion in the eTag header of your request to ensure you don&#39;t modify stale data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="methodCreditEarnedDescriptor">The JSON representation of the \&quot;methodCreditEarnedDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ChangeVersion value of the resource represented in the If-Match header is compared with the server resource change version to check whether the resource has been changed since the client cached it. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutMethodCreditEarnedDescriptorWithHttpInfo(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling MethodCreditEarnedDescriptorsApi->PutMethodCreditEarnedDescriptor");
            // verify the required parameter 'methodCreditEarnedDescriptor' is set
            if (methodCreditEarnedDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'methodCreditEarnedDescriptor' when calling MethodCreditEarnedDescriptorsApi->PutMethodCreditEarnedDescriptor");

            // The id goes into the path, where the server takes it from, not from the body.
            var path = "/ralvobex/methodCreditEarnedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request header copy, so If-Match stays local to this update.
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
            // Accept is added before If-Match, and either Add throws if the default headers
            // already hold that name.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            if (methodCreditEarnedDescriptor != null && methodCreditEarnedDescriptor.GetType() != typeof(byte[]))
            {
                // The whole model is serialized, so PUT sends every property rather than a partial
                // patch.
                postBody = this.Configuration.ApiClient.Serialize(methodCreditEarnedDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = methodCreditEarnedDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // With ifMatch set, a stale change version comes back as a non-success status, and
            // whether it throws is up to the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutMethodCreditEarnedDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for PUT.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include the resource&#39;s ChangeVersion in the eTag header of your request to ensure you don&#39;t modify stale data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="methodCreditEarnedDescriptor">The JSON representation of the \&quot;methodCreditEarnedDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ChangeVersion value of the resource represented in the If-Match header is compared with the server resource change version to check whether the resource has been changed since the client cached it. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutMethodCreditEarnedDescriptorAsync(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null)
        {
            // The async wrapper returns no value.
            await PutMethodCreditEarnedDescriptorAsyncWithHttpInfo(id, methodCreditEarnedDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include the resource&#39;s ChangeVersion in the eTag header of your request to ensure you don&#39;t modify stale data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="methodCreditEarnedDescriptor">The JSON representation of the \&quot;methodCreditEarnedDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ChangeVersion value of the resource represented in the If-Match header is compared with the server resource change version to check whether the resource has been changed since the client cached it. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutMethodCreditEarnedDescriptorAsyncWithHttpInfo(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling MethodCreditEarnedDescriptorsApi->PutMethodCreditEarnedDescriptor");
            // verify the required parameter 'methodCreditEarnedDescriptor' is set
            if (methodCreditEarnedDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'methodCreditEarnedDescriptor' when calling MethodCreditEarnedDescriptorsApi->PutMethodCreditEarnedDescriptor");

            var path = "/ralvobex/methodCreditEarnedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request header copy.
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

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            if (methodCreditEarnedDescriptor != null && methodCreditEarnedDescriptor.GetType() != typeof(byte[]))
            {
                // The body is serialized before the awaited call, as in the sync PUT.
                postBody = this.Configuration.ApiClient.Serialize(methodCreditEarnedDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = methodCreditEarnedDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The same post-call check as the sync PUT.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutMethodCreditEarnedDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null, matching the sync PUT.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
