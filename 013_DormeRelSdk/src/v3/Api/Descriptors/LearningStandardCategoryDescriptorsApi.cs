using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors {

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class LearningStandardCategoryDescriptorsApi : ILearningStandardCategoryDescriptorsApi, DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Starts as a delegate that always returns null, so no response is turned into an
        /// exception. Both constructors replace it with the configuration's default factory, so
        /// this starting value matters only when a caller later sets the property back to a
        /// delegate of this shape.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="LearningStandardCategoryDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <returns></returns>
        public LearningStandardCategoryDescriptorsApi(String basePath)
        {
            // A fresh configuration is built for this instance instead of using the shared
            // default. Headers and tokens set on it do not affect other API objects, and this
            // instance gets nothing set on the default.
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };

            // Replaces the null-returning field initialiser so that failed responses raise
            // exceptions by default.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LearningStandardCategoryDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public LearningStandardCategoryDescriptorsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            // With no argument, this instance shares the process-wide default configuration. A
            // later change to that default, such as a new token or header, is seen by every API
            // object built this way, on its next call.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // This applies the same default error handling as the other constructor, even when the
            // caller passes a configuration of its own.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the base URL from the RestSharp client, not from the configuration's stored
            // base path. If the two are changed separately, this returns whatever the client
            // actually uses.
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
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is accepted. A multicast delegate would return
                // just the last target's result, so an exception built by an earlier target would
                // be dropped without notice. Because the check is in the getter, a multicast value
                // can be assigned but every later API call then throws when it reads this
                // property.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts null. Every call site checks for null before it invokes the
            // factory, so a null factory means responses are never turned into exceptions here,
            // and callers must then inspect the status code themselves.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only but reflects the live configuration dictionary. Later
            // additions through the configuration show up in it, and writing through the wrapper
            // throws.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This passes straight through, so the header goes into the configuration. That
            // configuration may be the shared default, in which case every API object using it
            // gets the header too.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="ifMatch">the last ETag for the resource (optional)</param>
        /// <returns></returns>
        public void DeleteLearningStandardCategoryDescriptorById (string id, string ifMatch = null)
        {
             // The response wrapper is discarded, so the status code and headers of a successful
             // delete cannot be seen. Failures still surface as exceptions through the exception
             // factory.
             DeleteLearningStandardCategoryDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="ifMatch">the last ETag for the resource (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteLearningStandardCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->DeleteLearningStandardCategoryDescriptorById");

            // The "{id}" placeholder must match the "id" key added to the path parameters below,
            // or the path is sent with the placeholder unfilled.
            var path = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy of the default headers is made for each call, so headers added for this
            // request do not leak into the shared configuration. If a default header already holds
            // a key such as "Accept" or "If-Match", the Add calls below throw ArgumentException on
            // the duplicate key.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Computed even for DELETE and GET, which send no body. It is passed along without
            // condition.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check repeats the guard above and always passes here. The id is added as
            // given, with no trimming or validation, so an empty string is accepted.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This turns the delete into a conditional request: the server is asked to act only
            // when its current ETag matches the supplied value. Null leaves the header off, which
            // makes the delete unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used instead of Add, so the token overwrites any "Authorization"
                // default header instead of throwing. With an empty or null token, a default
                // "Authorization" header is sent unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The cast gives the numeric HTTP status. When no response was received, RestSharp
            // reports status 0, and it is up to the factory whether that becomes an exception.
            int statusCode = (int) response.StatusCode;

            // The property is read twice, once here and once on the next line. Each read repeats
            // the multicast check and may see a different value if another thread assigns the
            // property between the two reads.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the factory's only way to know which call
                // produced the response. It must stay equal to the name of the public method so
                // that exception messages and any per-operation handling inside the factory still
                // match.
                Exception exception = ExceptionFactory("DeleteLearningStandardCategoryDescriptorById", response);
                // A non-null exception aborts the call before headers are copied or the body is
                // read. Whether a status such as 404 or 412 becomes an exception therefore depends
                // entirely on the factory.
                if (exception != null) throw exception;
            }

            // A delete returns no body, so the data slot is always null. Only the status code and
            // the headers carry information back to the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);            
        }

        /// <summary>
        /// Deletes a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="ifMatch">the last ETag for the resource (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteLearningStandardCategoryDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // This is the asynchronous twin of the blocking delete. Any change to how the request
             // is built must be made in both methods.
             await DeleteLearningStandardCategoryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="ifMatch">the last ETag for the resource (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLearningStandardCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->DeleteLearningStandardCategoryDescriptorById");

            // This must match the path in the blocking delete so that both forms reach the same
            // resource.
            var path = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh header copy is made for each call, as in the blocking form. Duplicate-key
            // rules for "Accept" and "If-Match" apply the same way.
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
            // If-Match makes the asynchronous delete conditional on the ETag, in the same way as
            // the blocking form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites any default "Authorization" header only when a token is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status 0 means no HTTP response was received, as in the blocking form.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the blocking form, so the factory treats both
                // alike.
                Exception exception = ExceptionFactory("DeleteLearningStandardCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // No body is deserialised for a delete. The data slot is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Only the deserialised list is returned. The status and headers are dropped, so a
            // caller who needs them must call the WithHttpInfo form.
            ApiResponse<List<DeletedResource>> localVarResponse = DeletesLearningStandardCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            // This can be null when the body is empty or cannot be deserialised and the factory
            // did not turn that into an exception. Callers should not assume a non-null list.
            return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public ApiResponse< List<DeletedResource> > DeletesLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // The literal "deletes" segment lists removed entries. It is a fixed path, not an id,
            // which is why there are no path parameters.
            var path = "/ralvobex/learningStandardCategoryDescriptors/deletes";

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

            // Each filter is sent only when it has a value. Null leaves the parameter out so the
            // server default applies; this is different from sending zero. For example, offset 0
            // is sent as "offset=0".
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are longs and are sent as given. No check is made here
            // that the minimum is not greater than the maximum.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot identifier goes in a header, not in the query string, so it never shows
            // up in the URL. It pins the read to a named snapshot on the server.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer authentication is added only when a token is present. Without one the
                // request is sent anonymously and the server decides the outcome.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check so that it can be returned when no
            // exception is thrown.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is used by the factory to label errors. It must stay equal
                // to the public method name.
                Exception exception = ExceptionFactory("DeletesLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened into a dictionary keyed by name. If RestSharp reports the same
            // header name twice, ToDictionary throws ArgumentException and the whole call fails
            // after a successful response.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // This awaits the WithHttpInfo form and keeps only the data. Status and headers are
            // lost here as well.
            ApiResponse<List<DeletedResource>> localVarResponse = await DeletesLearningStandardCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            // The result may be null on an empty body, as in the blocking form.
            return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Same deleted-items path as the blocking form. Keep the two in step.
            var path = "/ralvobex/learningStandardCategoryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults. A default header named "Accept" or
            // "Snapshot-Identifier" makes the Add calls below throw.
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

            // Null filters are left out. Zero or negative values are passed through unchanged for
            // the server to judge.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The bounds are not compared with each other. The server decides what an inverted
            // range returns.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot identifier is a header here too. This keeps paging consistent within
            // one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token replaces any default "Authorization" value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status 0 when no response was received.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Must use the same operation name as the blocking form.
                Exception exception = ExceptionFactory("DeletesLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The same duplicate-header-name risk as the blocking form applies here.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be returned by the API. Note: This could impact performance and is best avoided unless you have a specific need. (optional, default to true)</param>
        /// <param name="learningStandardCategoryDescriptorId">Track Id of a Learning Category Descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>List&lt;RalvoBexLearningStandardCategoryDescriptor&gt;</returns>
        public List<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            // Returns a single page only. To page through results the caller has to step offset by
            // limit, for example offset 0, 25, 50 with limit 25.
            ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>> localVarResponse = GetLearningStandardCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, learningStandardCategoryDescriptorId, snapshotIdentifier);
            // This can be null on an empty or unreadable body when no exception is raised.
            return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be returned by the API. Note: This could impact performance and is best avoided unless you have a specific need. (optional, default to true)</param>
        /// <param name="learningStandardCategoryDescriptorId">Track Id of a Learning Category Descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLearningStandardCategoryDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexLearningStandardCategoryDescriptor> > GetLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            // This is the collection path with no id. It is shared with POST, which uses it to
            // upsert.
            var path = "/ralvobex/learningStandardCategoryDescriptors";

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

            // Together offset and limit select the window: offset 50 with limit 25 asks for items
            // 51 to 75. Either one may be left out for the server default.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when it has a value. Sending false asks the server to leave
            // out the "Total-Count" header; null leaves the choice to the server.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor id filter is an int query parameter. It is a different thing from the
            // string resource id used in the path by the by-id calls.
            if (learningStandardCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardCategoryDescriptorId", learningStandardCategoryDescriptorId)); // query parameter
            // The snapshot header keeps the paged read consistent against one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token only when one is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status is kept so it can be returned with the headers.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for the exception factory.
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The "Total-Count" header, when the server sends it, is reachable only through these
            // returned headers.
            return new ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLearningStandardCategoryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLearningStandardCategoryDescriptor>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be returned by the API. Note: This could impact performance and is best avoided unless you have a specific need. (optional, default to true)</param>
        /// <param name="learningStandardCategoryDescriptorId">Track Id of a Learning Category Descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLearningStandardCategoryDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            // Asynchronous single-page fetch that returns only the list.
            ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>> localVarResponse = await GetLearningStandardCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, learningStandardCategoryDescriptorId, snapshotIdentifier);
            // The list may be null, as in the blocking form.
            return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be returned by the API. Note: This could impact performance and is best avoided unless you have a specific need. (optional, default to true)</param>
        /// <param name="learningStandardCategoryDescriptorId">Track Id of a Learning Category Descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLearningStandardCategoryDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>>> GetLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            // Same collection path as the blocking list call.
            var path = "/ralvobex/learningStandardCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy; duplicate default keys make the Add calls below throw.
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

            // Null parameters are omitted, so the server defaults apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false suppresses the "Total-Count" header; null leaves it to the server.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (learningStandardCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardCategoryDescriptorId", learningStandardCategoryDescriptorId)); // query parameter
            // Snapshot header as in the blocking form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token overwrites any default "Authorization" header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status 0 when no response was received.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the blocking form.
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The same duplicate-header-name risk applies here.
            return new ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLearningStandardCategoryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLearningStandardCategoryDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource based on the resource identifier.  Clients can discover a resource identifier via the collection (GET) operation on the resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="ifNoneMatch">the last ETag for the resource (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>RalvoBexLearningStandardCategoryDescriptor</returns>
        public RalvoBexLearningStandardCategoryDescriptor GetLearningStandardCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {

            // Fetch by string id. A caller needing the ETag for a later conditional PUT or DELETE
            // must use the WithHttpInfo form to reach the headers.
            ApiResponse<RalvoBexLearningStandardCategoryDescriptor> localVarResponse = GetLearningStandardCategoryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            // After a 304 Not Modified, which If-None-Match can cause, there is no body. This can
            // then be null unless the factory raises an exception.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource based on the resource identifier.  Clients can discover a resource identifier via the collection (GET) operation on the resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="ifNoneMatch">the last ETag for the resource (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>ApiResponse of RalvoBexLearningStandardCategoryDescriptor</returns>
        public ApiResponse< RalvoBexLearningStandardCategoryDescriptor > GetLearningStandardCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->GetLearningStandardCategoryDescriptorsById");

            // The "{id}" placeholder is filled from the path parameter added below.
            var path = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. A default "If-None-Match" or "Snapshot-Identifier" key would
            // make the Add calls below throw.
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

            // The id is always present here because of the guard above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sends the cached ETag so that the server can answer 304 when nothing has changed, in
            // which case no entry is returned.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Reads the entry as it stood in the named snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token only when one is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A 304 status lands here when If-None-Match matched. Whether that is treated as an
            // error depends on the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for the exception factory.
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialising an empty 304 body can give null data. The headers still carry the
            // ETag.
            return new ApiResponse<RalvoBexLearningStandardCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLearningStandardCategoryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLearningStandardCategoryDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource based on the resource identifier.  Clients can discover a resource identifier via the collection (GET) operation on the resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="ifNoneMatch">the last ETag for the resource (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>Task of RalvoBexLearningStandardCategoryDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {

            // Asynchronous by-id fetch that returns only the entry.
            ApiResponse<RalvoBexLearningStandardCategoryDescriptor> localVarResponse = await GetLearningStandardCategoryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            // Can be null after a 304, as in the blocking form.
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource based on the resource identifier.  Clients can discover a resource identifier via the collection (GET) operation on the resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="ifNoneMatch">the last ETag for the resource (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier to use (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLearningStandardCategoryDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->GetLearningStandardCategoryDescriptorsById");

            // Path placeholder filled from "id" below.
            var path = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy with the same duplicate-key rule.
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
            // Conditional-get header, as in the blocking form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot header, as in the blocking form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token overwrites any default "Authorization" header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status 0 when no response was received.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the blocking form.
                Exception exception = ExceptionFactory("GetLearningStandardCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Data can be null on a 304 or on an empty body.
            return new ApiResponse<RalvoBexLearningStandardCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLearningStandardCategoryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLearningStandardCategoryDescriptor)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not contain an \"id\"; the \"id\" will be deterministically generated from the natural keys and returned in the Location header if the resource is created.  - The web service will create a new resource when a resource with the specified natural key values does not exist in the database.  - The web service will update an existing resource when a resource already exists with the specified natural key values.  As a result, this operation represents an \"upsert\" behavior.  Attempting to update a resource a second time with the exact same data will still return a successful response, although no data modification will occur in these subsequent attempts.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostLearningStandardCategoryDescriptor (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor)
        {
             // The upsert result is discarded. The Location header holding the new id is reachable
             // only through the WithHttpInfo form.
             PostLearningStandardCategoryDescriptorWithHttpInfo(learningStandardCategoryDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not contain an \&quot;id\&quot;; the \&quot;id\&quot; will be deterministically generated from the natural keys and returned in the Location header if the resource is created.  - The web service will create a new resource when a resource with the specified natural key values does not exist in the database.  - The web service will update an existing resource when a resource already exists with the specified natural key values.  As a result, this operation represents an \&quot;upsert\&quot; behavior.  Attempting to update a resource a second time with the exact same data will still return a successful response, although no data modification will occur in these subsequent attempts.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostLearningStandardCategoryDescriptorWithHttpInfo (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor)
        {
            // verify the required parameter 'learningStandardCategoryDescriptor' is set
            if (learningStandardCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'learningStandardCategoryDescriptor' when calling LearningStandardCategoryDescriptorsApi->PostLearningStandardCategoryDescriptor");

            // POST goes to the collection path. The server decides from the natural key whether to
            // create or update.
            var path = "/ralvobex/learningStandardCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy; a default "Accept" key would make the Add call below throw.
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

            // The null branch can never run because of the guard above. The model type is never a
            // byte array, so the object is always serialised to JSON.
            if (learningStandardCategoryDescriptor != null && learningStandardCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(learningStandardCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                // This branch sends the object as-is and is reached only by a byte array, which
                // this parameter type cannot hold.
                postBody = learningStandardCategoryDescriptor; // byte array
            }

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token overwrites any default "Authorization" header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A created entry and an updated one can come back with different success codes.
            // Callers who need to tell them apart must read the status.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for the exception factory.
                Exception exception = ExceptionFactory("PostLearningStandardCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is read back. The generated id, when the entry was created, is only in the
            // Location header.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not contain an \&quot;id\&quot;; the \"id\" will be deterministically generated from the natural keys and returned in the Location header if the resource is created.  - The web service will create a new resource when a resource with the specified natural key values does not exist in the database.  - The web service will update an existing resource when a resource already exists with the specified natural key values.  As a result, this operation represents an \"upsert\" behavior.  Attempting to update a resource a second time with the exact same data will still return a successful response, although no data modification will occur in these subsequent attempts.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostLearningStandardCategoryDescriptorAsync (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor)
        {
             // Asynchronous upsert that drops the response details.
             await PostLearningStandardCategoryDescriptorAsyncWithHttpInfo(learningStandardCategoryDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not contain an \&quot;id\&quot;; the \"id\" will be deterministically generated from the natural keys and returned in the Location header if the resource is created.  - The web service will create a new resource when a resource with the specified natural key values does not exist in the database.  - The web service will update an existing resource when a resource already exists with the specified natural key values.  As a result, this operation represents an \"upsert\" behavior.  Attempting to update a resource a second time with the exact same data will still return a successful response, although no data modification will occur in these subsequent attempts.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostLearningStandardCategoryDescriptorAsyncWithHttpInfo (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor)
        {
            // verify the required parameter 'learningStandardCategoryDescriptor' is set
            if (learningStandardCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'learningStandardCategoryDescriptor' when calling LearningStandardCategoryDescriptorsApi->PostLearningStandardCategoryDescriptor");

            // Collection path, the same as the blocking upsert.
            var path = "/ralvobex/learningStandardCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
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

            // Always serialises, because a model instance is never a byte array.
            if (learningStandardCategoryDescriptor != null && learningStandardCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(learningStandardCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = learningStandardCategoryDescriptor; // byte array
            }

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token overwrites any default "Authorization" header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status distinguishes create from update, as in the blocking form.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the blocking form.
                Exception exception = ExceptionFactory("PostLearningStandardCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Location header carries the id of a newly created entry.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The POST operation can be used to create or update a resource. In database terms, this is often referred to as an \"upsert\" operation (insert + update).  The PUT operation is included in the API to adhere to RESTful principles, but some want/need this combined operation rather than distinct operations for create and update.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have a matching ETag. (optional)</param>
        /// <returns></returns>
        public void PutLearningStandardCategoryDescriptor (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null)
        {
             // Replace by id. The response, including any new ETag, is discarded.
             PutLearningStandardCategoryDescriptorWithHttpInfo(id, learningStandardCategoryDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The POST operation can be used to create or update a resource. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  The PUT operation is included in the API to adhere to RESTful principles, but some want/need this combined operation rather than distinct operations for create and update.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have a matching ETag. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutLearningStandardCategoryDescriptorWithHttpInfo (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->PutLearningStandardCategoryDescriptor");
            // verify the required parameter 'learningStandardCategoryDescriptor' is set
            if (learningStandardCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'learningStandardCategoryDescriptor' when calling LearningStandardCategoryDescriptorsApi->PutLearningStandardCategoryDescriptor");

            // Path placeholder filled from "id" below. The body goes to this single resource.
            var path = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy; a default "If-Match" key would make the Add call below throw.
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

            // Always present because of the guard.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-Match the replace goes ahead only when the server's ETag still matches,
            // which guards against overwriting a concurrent change. Without it the replace is
            // unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Always takes the serialise branch for a model instance.
            if (learningStandardCategoryDescriptor != null && learningStandardCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(learningStandardCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = learningStandardCategoryDescriptor; // byte array
            }

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token overwrites any default "Authorization" header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A failed If-Match check shows up here as a status, typically 412. Whether it becomes
            // an exception depends on the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for the exception factory.
                Exception exception = ExceptionFactory("PutLearningStandardCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is read. Any new ETag is in the returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The POST operation can be used to create or update a resource. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  The PUT operation is included in the API to adhere to RESTful principles, but some want/need this combined operation rather than distinct operations for create and update.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have a matching ETag. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutLearningStandardCategoryDescriptorAsync (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null)
        {
             // Asynchronous replace that drops the response details.
             await PutLearningStandardCategoryDescriptorAsyncWithHttpInfo(id, learningStandardCategoryDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The POST operation can be used to create or update a resource. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  The PUT operation is included in the API to adhere to RESTful principles, but some want/need this combined operation rather than distinct operations for create and update.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource</param>
        /// <param name="learningStandardCategoryDescriptor">The JSON representation of the \&quot;learningStandardCategoryDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have a matching ETag. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutLearningStandardCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LearningStandardCategoryDescriptorsApi->PutLearningStandardCategoryDescriptor");
            // verify the required parameter 'learningStandardCategoryDescriptor' is set
            if (learningStandardCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'learningStandardCategoryDescriptor' when calling LearningStandardCategoryDescriptorsApi->PutLearningStandardCategoryDescriptor");

            // Same single-resource path as the blocking replace.
            var path = "/ralvobex/learningStandardCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy with the same duplicate-key rule.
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
            // Conditional replace on the ETag, as in the blocking form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialises the model instance to JSON.
            if (learningStandardCategoryDescriptor != null && learningStandardCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(learningStandardCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = learningStandardCategoryDescriptor; // byte array
            }

            // authentication (JwtScheme) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token overwrites any default "Authorization" header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A 412-style status when If-Match did not match.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the blocking form.
                Exception exception = ExceptionFactory("PutLearningStandardCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Headers carry any updated ETag. There is no body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);            
        }

    }
}
